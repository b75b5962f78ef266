/*
 * A menu item that holds an AlarmId handle and releases it only on explicit disposal. NoOpAction
 * does nothing.
 */
using System;
using System.Windows.Forms;
using NativeHandles;

namespace GuiClr.Client.ConnectionMgmt
{
    internal class NvrToolStripItem : ToolStripMenuItem
    {
        private readonly AlarmId m_pServerUuid;

        public void NoOpAction()
        {
        }

        protected override void Dispose(Boolean b)
        {
            if (b)
            {
                m_pServerUuid.Dispose();
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
