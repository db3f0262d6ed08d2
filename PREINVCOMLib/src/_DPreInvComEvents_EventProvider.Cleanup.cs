/*
 * Runs when the garbage collector finalizes the event provider, so its connection-point
 * subscriptions are torn down without an explicit call; the body holds the provider's monitor
 * throughout.
 */
namespace PREINVCOMLib {
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;

    internal sealed partial class _DPreInvComEvents_EventProvider {
        ~_DPreInvComEvents_EventProvider() {
            Cleanup();
        }

        /// <summary>
        ///Unadvises every sink helper and releases the connection point (the body tlbimp gives Finalize).
        ///</summary>
        private void Cleanup() {
            Monitor.Enter(this);
            try {
                // A null connection point means nothing was connected; the return still passes
                // through finally, which exits the monitor.
                if (m_ConnectionPoint == null) return;
                foreach (_DPreInvComEvents_SinkHelper helper in m_aEventSinkHelpers) {
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                Marshal.ReleaseComObject(m_ConnectionPoint);
            }
            catch (Exception) {
            }
            finally {
                Monitor.Exit(this);
            }
        }
    }
}
