using GuiClr.Controls;

namespace GuiClr.WpfBase.Dialogs
{
    /// <summary>
    /// Asks the user for a user name and password (for a site that requests authentication).
    /// </summary>
    public interface IUsernamePasswordPromptProxy
    {
        Credential ShowUsernamePasswordPrompt();
    }
}
