using System.Windows.Forms;
using GuiClr.Base.Controls;
using Eagle;

namespace GuiClr.ViewWindow
{
    partial class UserNotificationForm
    {
        public void AddNotification(UserNotification pNotification)
        {
            /* To prevent the process from crashing due to lack of resources,
             * limit the number of error messages to 100
             */
            const int c_errorCapacity = 100;
            if (m_pErrorPanel.Controls.Count > c_errorCapacity)
            {
                do
                {
                    int index = m_pErrorPanel.Controls.Count - 1;
                    Control pControl = m_pErrorPanel.Controls[index];
                    m_pErrorPanel.Controls.RemoveAt(index);
                    if (pControl != null)
                        pControl.Dispose();
                }
                while (m_pErrorPanel.Controls.Count > c_errorCapacity);
            }

            UserNotificationControl pError = new UserNotificationControl(pNotification);
            pError.Padding = new Padding(2);
            m_pErrorPanel.Controls.Add(pError);
            m_pErrorPanel.Controls.SetChildIndex(pError, 0);
            DoLayout_();

            Show();
        }

        public void RemoveNotification(UserNotification pNotification)
        {
            UserNotificationControl pError = null;
            bool fRemoved = false;
            foreach (Control pControl in m_pErrorPanel.Controls)
            {
                pError = pControl as UserNotificationControl;
                if (pError != null && pError.Notification == pNotification)
                {
                    fRemoved = true;
                    m_pErrorPanel.Controls.Remove(pControl);
                    break;
                }
            }

            if (fRemoved)
            {
                if (pError != null)
                    pError.Dispose();
                DoLayout_();

                if (m_pErrorPanel.Controls.Count == 0)
                    Hide();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            ClearErrors_();
            base.OnFormClosing(e);
        }


        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            DoLayout_();
        }

        protected override bool ShowWithoutActivation
        {
            get
            {
                return true;
            }
        }
    }
}
