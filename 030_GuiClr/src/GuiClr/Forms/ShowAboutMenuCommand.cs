using System.Windows.Forms;

namespace GuiClr.Forms
{
/////////////////////////////////////////////////////////////////////////////////
// class ShowAboutMenuCommand
/////////////////////////////////////////////////////////////////////////////////

public class ShowAboutMenuItem : ToolStripMenuItem
{
} // end of ShowAboutMenuItem

/// <summary>
/// Menu command with no behaviour of its own beyond ShowAboutMenuItem.
/// </summary>
public class ShowAboutMenuCommand : ShowAboutMenuItem
{
    public ShowAboutMenuCommand()
    {
    }
} // end of ShowAboutMenuCommand
} // end of GuiClr.Forms
