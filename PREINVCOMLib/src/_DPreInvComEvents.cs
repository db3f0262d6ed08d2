namespace PREINVCOMLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source (event) dispinterface of the control; its GUID is the one Init() of the event provider
    /// looks up as a connection point.
    /// </summary>
    [ComImport, Guid("4640BE09-9F1F-4B19-ADEA-8FE95DAF4BE2"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DPreInvComEvents
    {
    }
}
