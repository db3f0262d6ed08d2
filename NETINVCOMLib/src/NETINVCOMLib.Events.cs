namespace NETINVCOMLib {
    #region event interface wrapper

    // GUID: {59230D7B-D938-4020-BC71-35232645C2DF}
    /// <summary>
    /// Public Interface: NETINVCOMLib._DNetInvComEvents (source dispinterface; the GUID Init() of the
    /// event provider looks up as a connection point)
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.GuidAttribute("59230D7B-D938-4020-BC71-35232645C2DF")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _DNetInvComEvents {
    }
    #endregion

    #region coclass interface

    /// <summary>
    /// Public Interface: NETINVCOMLib.NetInvCom (coclass interface, GUID of the default interface _DNetInvCom)
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.GuidAttribute("D2A477D8-FD1C-4972-8EE4-0A0DF7BE3389")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(NetInvComClass))]
    public interface NetInvCom : _DNetInvCom, _DNetInvComEvents_Event {
    }
    #endregion

    #region event interface

    /// <summary>
    /// Public Interface: NETINVCOMLib._DNetInvComEvents_Event (served by _DNetInvComEvents_EventProvider)
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DNetInvComEvents), typeof(_DNetInvComEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface _DNetInvComEvents_Event {
    }
    #endregion

    #region event provider clean-up

    internal sealed partial class _DNetInvComEvents_EventProvider {

        ~_DNetInvComEvents_EventProvider() {
            this.Cleanup();
        }

        /// <summary>
        /// Unadvises every sink helper and releases the connection point (the body tlbimp gives Finalize)
        /// </summary>
        private void Cleanup() {
            System.Threading.Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) return;
                foreach (global::NETINVCOMLib._DNetInvComEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
            }
            catch (System.Exception) {
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
    #endregion
}
