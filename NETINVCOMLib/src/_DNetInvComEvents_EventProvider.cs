#pragma warning disable CS1591

namespace NETINVCOMLib {
    using System;
    
    
    /// <summary>
    /// EventProvider implementation for _DNetInvComEvents
    /// </summary>
    internal sealed partial class _DNetInvComEvents_EventProvider : global::NETINVCOMLib._DNetInvComEvents_Event, System.IDisposable {
        
        // IConnectionPointContainer variable for this Connection Point.
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        // Storage for event Helper Objects
        private global::System.Collections.ArrayList m_aEventSinkHelpers;
        
        // Storage for Connection Point for this connection
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Get the connection point from interface
        /// </summary>
        private void Init() {
            System.Guid riid = typeof(global::NETINVCOMLib._DNetInvComEvents).GUID;
            // FindConnectionPoint returns no HRESULT here, so a container without this event
            // interface raises a COMException rather than leaving the connection point null.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            // The helper list exists only after Init runs, so it stays null until then.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        #region EventProvider
        
        public _DNetInvComEvents_EventProvider(object container) {
            // The cast throws InvalidCastException unless the COM object implements
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        #endregion
        #region IDisposable
        
        /// <summary>
        /// Implements IDisposable::Dispose
        /// </summary>
        public void Dispose() {
            this.Cleanup();
            // Cleanup already ran, so the finalizer must not repeat it.
            System.GC.SuppressFinalize(this);
        }
        
        #endregion
    }
}
