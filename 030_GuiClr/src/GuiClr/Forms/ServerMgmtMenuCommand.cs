/*
 * Menu item that opens the server management window as a modal dialog on every click. It attaches
 * its Click handler in the constructor, and the using block disposes each dialog after it closes.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Forms
{
public class OpenServerMgmtMenuItem : ToolStripMenuItem
{
    public OpenServerMgmtMenuItem()
    {
        this.Click += OnClick_;
    }

    private void OnClick_(Object sender,
                          System.EventArgs e)
    {
        using (ServerMgmtForm pForm = new ServerMgmtForm())
        {
            pForm.ShowDialog();
        }
    }
} // end of OpenServerMgmtMenuItem

public class ServerMgmtMenuCommand : OpenServerMgmtMenuItem
{
    public ServerMgmtMenuCommand()
    {
    }
} // end of ServerMgmtMenuCommand
} // end of GuiClr.Forms
