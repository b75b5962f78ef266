using System.Windows;

namespace GuiClr.App.Helpers
{
    /// <summary>
    /// Connects a view model to a view that is placed in a tab panel.
    /// </summary>
    public interface IDependencyAttachHelper
    {
        /// <summary>
        /// Attaches the <paramref name="viewModel"/> to the <paramref name="tabPanel"/>.
        /// Creates the View by calling <c>new T()</c>
        /// </summary>
        void Attach<T>(ITabPanel tabPanel, object viewModel) where T : FrameworkElement;
    }
}
