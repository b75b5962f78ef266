/*
 * Provides the general settings page for a server, holding a label and a bound text box for the
 * server name.
 */
using System.Drawing;
using System.Windows.Forms;

using CmnSys;
using CmnSys.Users;
using Microsoft.VisualC;
using NativeHandles;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Base;
using GuiClr.Client.Controls;
using GuiClr.ImagePanel;
using Label = System.Windows.Forms.Label;

namespace GuiClr.Client.SetupWindows
{
internal class GeneralServerSetupPage : ControlSetSetupPage
{
    private Label m_pServerNameLabel;
    private StringInfoItemTextBox m_pServerName;

    public GeneralServerSetupPage()
    {
    }

    public static System.Drawing.Image GetImage()
    {
        return ResourceLoader.GetBitmap("ServerLarge");
    }

    private void Construct_()
    {
    }

    private void Destruct_()
    {
        CloseCSView_();
    }

    /// <summary>
    /// Closes the view before the base disposal, and the finally block makes the base disposal run
    /// even if closing throws.
    /// </summary>
    protected override void Dispose(bool b)
    {
        try
        {
            Destruct_();
        }
        finally
        {
            base.Dispose(b);
        }
    }
}

}
