/*
 * Extends the splash screen so that its license area acts as a link. Over that area the pointer
 * becomes a hand, and a click opens the legal notice file, but only once a file path has been set.
 */
using System.Windows.Forms;
using GuiClr.Base.Forms;

namespace GuiClr.Forms;

public partial class AboutForm : SplashScreen
{
    private string m_pLegalNoticeFile;

    protected override void OnMouseClick(MouseEventArgs e)
    {
        // Clicks outside the area, or while no file path is set, go on to the base splash handler.
        if (m_licenseRectangle.Contains(e.Location) && m_pLegalNoticeFile != null)
        {
            ShowLegalNotice_();
        }
        else
        {
            base.OnMouseClick(e);
        }
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        if (m_licenseRectangle.Contains(e.Location) && m_pLegalNoticeFile != null)
        {
            base.Cursor = Cursors.Hand;
        }
        else
        {
            base.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Opens the legal notice file with the program the system associates with it.
    /// </summary>
    private void ShowLegalNotice_()
    {
        System.Diagnostics.Process.Start(m_pLegalNoticeFile);
    }
}
