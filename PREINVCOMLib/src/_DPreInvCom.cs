/*
 * Declares the dispatch-only COM interface that the class above implements. Callers reach its
 * members through IDispatch, so each call is resolved by its DispId rather than by vtable
 * position.
 */
namespace PREINVCOMLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("9AFA298C-30AD-41AC-9EA2-7E3FEADC49AB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DPreInvCom
    {
        /// <summary>
        /// These DispIds must match those on PreInvComClass, since both name the same dispatch
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProcessInputData([MarshalAs(UnmanagedType.BStr)] string gbk);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string ProcessOutData([MarshalAs(UnmanagedType.BStr)] string resdata);
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AboutBox();
    }
}
