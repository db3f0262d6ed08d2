/*
 * Implements the COM events interface as a hidden sink object whose only state is a cookie that
 * starts at zero.
 */
namespace PREINVCOMLib
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DPreInvComEvents_SinkHelper : _DPreInvComEvents
    {
        public int m_dwCookie;

        internal _DPreInvComEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }
}
