/*
 * Hosts an ActiveX control in Windows Forms: AttachInterfaces keeps the control's _DNetInvCom
 * interface in ocx, NetInvCmd calls through it, and CreateSink and DetachSink connect and
 * disconnect a multicaster on the _DNetInvComEvents connection point, at times AxHost chooses.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using NETINVCOMLib;

namespace AxNETINVCOMLib
{
    [System.Windows.Forms.AxHost.ClsidAttribute("{c224eb2c-cc61-44d0-b0ed-6d43fa6677d6}")]
    [DesignTimeVisible(true)]
    public class AxNetInvCom : AxHost
    {
        private NETINVCOMLib._DNetInvCom ocx;
        private AxNetInvComEventMulticaster eventMulticaster;
        private ConnectionPointCookie cookie;

        public AxNetInvCom() : base("c224eb2c-cc61-44d0-b0ed-6d43fa6677d6")
        {
        }

        /// <summary>
        /// Passes the five strings unchanged to the control and returns its string reply; until ocx
        /// is set it throws InvalidActiveXStateException.
        /// </summary>
        public virtual string NetInvCmd(string ver, string cmdword, string datatype, string inputlen, string inputdata)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("NetInvCmd", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.NetInvCmd(ver, cmdword, datatype, inputlen, inputdata);
        }

        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxNetInvComEventMulticaster(this);
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(_DNetInvComEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // cookie is set only when CreateSink succeeded; otherwise this call throws and the
                // catch absorbs it.
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            try
            {
                // If GetOcx or the cast throws, the exception is caught and ocx stays null, so
                // later NetInvCmd calls throw.
                ocx = (NETINVCOMLib._DNetInvCom)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxNetInvComEventMulticaster : NETINVCOMLib._DNetInvComEvents
    {
        private AxNetInvCom parent;

        public AxNetInvComEventMulticaster(AxNetInvCom parent)
        {
            this.parent = parent;
        }
    }
}
