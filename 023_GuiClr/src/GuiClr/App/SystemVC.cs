/*
 * View controller exposing overlay-change and GUI-shutdown events; shutdown requests go through
 * Owl.BeginInvokeDelegate with a shared sync object rather than raising the event inline.
 */
using CmnClient;
using CmnClient.Models;
using CmnSys;
using System.Windows.Forms;

namespace GuiClr.App
{
    public class SystemVC : Owl.FlushableViewController
    {
        public SystemVC()
            : base() 
        {
        }

        public event UInt32Handler OverlaysChanged;
        public event VoidHandler ShutdownGui;
        void Destruct_()
        {
        }

        public void DoShutdownGui()
        {
            VoidHandler ee = new VoidHandler(DoShutdownGui_);
            new Owl.BeginInvokeDelegate(this, ee, Owl.ViewControlSync.SyncObject).BeginInvoke();
        }

        void DoShutdownGui_()
        {
            // With no subscribers the request does nothing.
            if (ShutdownGui != null) ShutdownGui();
        }
    };
}
