namespace PREINVCOMLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// .NET event interface of _DPreInvComEvents, served by _DPreInvComEvents_EventProvider.
    /// </summary>
    [ComVisible(false), ComEventInterface(typeof(_DPreInvComEvents), typeof(_DPreInvComEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DPreInvComEvents_Event
    {
    }
}
