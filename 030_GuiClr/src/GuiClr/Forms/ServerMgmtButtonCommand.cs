/*
 * Toolbar button whose click handler opens the server management window as a modal dialog. The
 * using block disposes the window once ShowDialog returns.
 */
using System;
using System.Windows.Forms;

namespace GuiClr.Forms
{
public class OpenServerMgmtButton : ToolStripButton
{
    private void OnClick_(Object sender,
                          System.EventArgs e)
    {
        using (ServerMgmtForm pForm = new ServerMgmtForm())
        {
            pForm.ShowDialog();
        }
    }
} // end of OpenServerMgmtButton

public class ServerMgmtButtonCommand : OpenServerMgmtButton
{
    public ServerMgmtButtonCommand()
    {
    }
} // end of ServerMgmtButtonCommand
} // end of GuiClr.Forms
