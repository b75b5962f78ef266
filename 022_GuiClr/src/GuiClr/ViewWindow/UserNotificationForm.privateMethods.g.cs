using System.Drawing;
using System.Windows.Forms;
using Eagle;
using GuiClr.Base.Controls;

namespace GuiClr.ViewWindow
{
    partial class UserNotificationForm
    {
        void DoLayout_()
        {
            GuiClr.Base.Controls.Label pHeader = m_pHeaderLabel;                
            if (pHeader != null && m_pErrorPanel != null && m_pCloseButton != null)
            {
                GuiClr.Layout.Position(pHeader, 0, 0);
                pHeader.ResizeToWidth(this.ClientSize.Width);

                GuiClr.Layout.Position(m_pErrorPanel, GuiClr.Layout.s_formBufferLarge, GuiClr.Layout.BelowLarge(m_pHeaderLabel));
                m_pCloseButton.Size = GuiClr.Layout.s_defaultButtonSize;
                GuiClr.Layout.PositionAtBottomRight(m_pCloseButton, this);
                GuiClr.Layout.Stretch(m_pErrorPanel, this.ClientSize.Width - GuiClr.Layout.s_formBufferLarge * 2, m_pCloseButton.Top - m_pErrorPanel.Top - GuiClr.Layout.s_controlBufferLarge);            

                Point pScrollPosition = m_pErrorPanel.AutoScrollPosition;
                int iStartY = pScrollPosition.Y;
                int iClientWidth = m_pErrorPanel.ClientSize.Width;
                foreach (Control pControl in m_pErrorPanel.Controls)
                {
                    Point pControlPosition = new Point(0, iStartY);
                    pControl.Location = pControlPosition;
                    UserNotificationControl pNotificationControl = pControl as UserNotificationControl;
                    if (pNotificationControl != null)
                        pNotificationControl.ResizeToWidth(iClientWidth);
                    iStartY += pControl.Height;
                }
                           
                this.Invalidate();
            }
        }

        void OnCloseClick_(object sender, System.EventArgs e)
        {
            ClearErrors_();
            Close();
        }

		void ClearErrors_()
		{
			while (m_pErrorPanel.Controls.Count != 0)
			{
				Control pControl = m_pErrorPanel.Controls[0];
				m_pErrorPanel.Controls.RemoveAt(0);
				pControl.Dispose();
			}
		}
    }
}
