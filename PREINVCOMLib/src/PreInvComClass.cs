/*
 * Declares a COM class that .NET code can create with new, but whose methods have no managed body.
 * Each call is forwarded by the runtime to the registered COM object, and strings cross the
 * boundary as BSTRs in both directions.
 */
namespace PREINVCOMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("PREINVCOMLib._DPreInvComEvents\0\0"), Guid("FD9E292B-FD2C-4F46-B8AA-D95CEFFE061F"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    public class PreInvComClass : _DPreInvCom, PreInvCom, _DPreInvComEvents_Event
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProcessInputData([MarshalAs(UnmanagedType.BStr)] string gbk);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string ProcessOutData([MarshalAs(UnmanagedType.BStr)] string resdata);
        /// <summary>
        /// -552 is the standard dispatch ID for an ActiveX control's About box, so containers can
        /// invoke it by that ID alone.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
    }
}
