using System.Windows.Forms;

namespace GuiClr.Forms
{
/////////////////////////////////////////////////////////////////////////////////
// class ShowAboutButtonCommand
/////////////////////////////////////////////////////////////////////////////////

public class ShowAboutButton : ToolStripButton
{
} // end of ShowAboutButton

/// <summary>
/// Toolbar command with no behaviour of its own beyond ShowAboutButton.
/// </summary>
public class ShowAboutButtonCommand : ShowAboutButton
{
    public ShowAboutButtonCommand()
    {
    }
} // end of ShowAboutButtonCommand
} // end of GuiClr.Forms
