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
            Guid riid = typeof(_DPreInvComEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out m_ConnectionPoint);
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
