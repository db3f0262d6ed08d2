namespace PREINVCOMLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interface: carries the default interface's GUID, and "new PreInvCom()" creates a
    /// PreInvComClass.
    /// </summary>
    [ComImport, Guid("9AFA298C-30AD-41AC-9EA2-7E3FEADC49AB"), CoClass(typeof(PreInvComClass))]
    public interface PreInvCom : _DPreInvCom, _DPreInvComEvents_Event
    {
    }
}
