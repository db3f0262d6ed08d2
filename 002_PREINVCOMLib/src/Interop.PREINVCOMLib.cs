namespace PREINVCOMLib {
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Security.Permissions;


    internal sealed partial class _DPreInvComEvents_EventProvider : _DPreInvComEvents_Event, IDisposable {
        // Private members.
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        void Init() {
            IConnectionPoint point = null;
            Guid guid165 = new Guid(new byte[] { 9, 190, 0x40, 70, 0x1f, 0x9f, 0x19, 0x4b, 0xad, 0xea, 0x8f, 0xe9, 0x5d, 0xaf, 0x4b, 0xe2 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid165, out point);
            m_ConnectionPoint = point;
            // Created together with the connection point, so both stay null until Init runs.
            m_aEventSinkHelpers = new ArrayList();
        }

        public _DPreInvComEvents_EventProvider(Object container) {
            // The cast throws InvalidCastException for objects lacking IConnectionPointContainer;
            // the connection point itself is looked up later, in Init.
            m_ConnectionPointContainer = (IConnectionPointContainer)container;
        }

        /// <summary>
        ///Releases resources held by the event sink helpers that were created by this event provider instance.
        ///</summary>
        public void Dispose() {
            Cleanup();
            // Cleanup already ran, so the runtime need not finalize this object
            // again.
            GC.SuppressFinalize(this);
        }
    }
}
