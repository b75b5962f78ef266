using System.Windows.Input;

namespace GuiClr.WpfBase
{
    /// <summary>
    /// A command that a view lists as an action (Command and the search result commands).
    /// </summary>
    public interface IViewCommand : ICommand
    {
    }
}
