/*
 * Hosts an ActiveX control on a Windows Forms surface by way of AxHost. AttachInterfaces casts the
 * created COM object to its dispatch interface and stores it in ocx, and CreateSink then needs
 * that ocx to connect an event sink. ProcessInputData, ProcessOutData and AboutBox pass their
 * calls straight to ocx and throw InvalidActiveXStateException while it is null.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using PREINVCOMLib;

namespace AxPREINVCOMLib
{
    [System.Windows.Forms.AxHost.ClsidAttribute("{fd9e292b-fd2c-4f46-b8aa-d95ceffe061f}")]
    [DesignTimeVisible(true)]
    public class AxPreInvCom : AxHost
    {
        private PREINVCOMLib._DPreInvCom ocx;
        private AxPreInvComEventMulticaster eventMulticaster;
        private ConnectionPointCookie cookie;

        public AxPreInvCom() : base("fd9e292b-fd2c-4f46-b8aa-d95ceffe061f")
        {
            // Lets AxHost's about-box request run this wrapper's AboutBox, which needs ocx to be
            // attached.
            SetAboutBoxDelegate(new AxHost.AboutBoxDelegate(AboutBox));
        }

        public virtual string ProcessInputData(string gbk)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProcessInputData", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.ProcessInputData(gbk);
        }

        public virtual string ProcessOutData(string resdata)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("ProcessOutData", AxHost.ActiveXInvokeKind.MethodInvoke);
            return ocx.ProcessOutData(resdata);
        }

        public virtual void AboutBox()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.AboutBox();
        }

        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxPreInvComEventMulticaster(this);
                // The cookie ties the multicaster to the control's event interface; if this
                // throws, cookie stays null and the later Disconnect call fails inside
                // DetachSink's catch.
                cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(_DPreInvComEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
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
                // If the cast fails, ocx stays null, so every forwarding method throws.
                ocx = (PREINVCOMLib._DPreInvCom)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxPreInvComEventMulticaster : PREINVCOMLib._DPreInvComEvents
    {
        /// <summary>
        /// The sink keeps a reference to its wrapper and declares no event handlers.
        /// </summary>
        private AxPreInvCom parent;

        public AxPreInvComEventMulticaster(AxPreInvCom parent)
        {
            this.parent = parent;
        }
    }
}
