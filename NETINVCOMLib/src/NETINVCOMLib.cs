/*
 * Declares managed bindings so .NET code can create a COM control and call it through IDispatch.
 * NetInvComClass is a ComImport class, so constructing it makes the runtime create the COM object
 * registered under its GUID. Its extern methods have no body, and every call is marshalled to that
 * object. _DNetInvCom lists the same two members with the same DispIds, and dispatch binding
 * matches on those ids rather than on names. The sink helper and the ComSourceInterfaces attribute
 * tie the class to the _DNetInvComEvents event interface.
 */
namespace NETINVCOMLib {
    #region sink helper
    /// <summary>
    /// ClassInterfaceType.None means no class interface is exposed for the helper, so COM sees it
    /// only through the event interface it implements. FHidden keeps it out of type browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DNetInvComEvents_SinkHelper : _DNetInvComEvents {
        /// <summary>
        /// Public, so any code holding the helper can read or overwrite it. The constructor starts
        /// it at 0.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Internal, so only code in this assembly can create sink helpers.
        /// </summary>
        internal _DNetInvComEvents_SinkHelper() {
            m_dwCookie = 0;
        }
    }
    #endregion

    #region class wrapper

    // GUID: C224EB2C-CC61-44D0-B0ED-6D43FA6677D6

    /// <summary>
    /// Public Class: NETINVCOMLib.NetInvComClass
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.GuidAttribute("C224EB2C-CC61-44D0-B0ED-6D43FA6677D6")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("NETINVCOMLib._DNetInvComEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public class NetInvComClass : _DNetInvCom, NetInvCom, _DNetInvComEvents_Event {

        /// <summary>
        /// DispId 1 must match the id declared on _DNetInvCom. All five arguments and the result
        /// are marshalled as BSTR strings, including inputlen, which callers must therefore pass as
        /// text rather than as a number.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern string NetInvCmd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ver, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cmdword, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string datatype, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inputlen, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inputdata);

        /// <summary>
        /// -552 is the standard about-box dispatch id, which containers use to ask a control to
        /// show its about dialog.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
    #endregion

    #region interface wrapper

    // GUID: {D2A477D8-FD1C-4972-8EE4-0A0DF7BE3389}
    /// <summary>
    /// Public Interface: NETINVCOMLib._DNetInvCom
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.GuidAttribute("D2A477D8-FD1C-4972-8EE4-0A0DF7BE3389")]
    public interface _DNetInvCom {

        /// <summary>
        /// Because the interface is InterfaceIsIDispatch, calls go through IDispatch.Invoke by
        /// DispId. Changing an id here without changing the class breaks binding.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        string NetInvCmd([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ver, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string cmdword, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string datatype, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inputlen, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string inputdata);

        /// <summary>
        /// Same -552 id as the class method. The two must stay equal.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
    }
    #endregion
}
