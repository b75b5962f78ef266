using System.Windows;

namespace GuiClr.App
{
    /// <summary>
    /// A tab for a view model that is not itself a tab (034's appearance and identity search tasks):
    /// the view becomes the tab's content, bound to the model.
    /// </summary>
    public class TabPanelProxy : TabPanel
    {
        public TabPanelProxy(FrameworkElement view, object viewModel)
        {
            AttachView(view, viewModel);
        }
    }
}
