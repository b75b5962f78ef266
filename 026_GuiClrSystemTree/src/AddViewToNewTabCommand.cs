/*
 * Opens a saved view in the active window, reusing a panel that already shows it or else adding a
 * new focused panel set to that view.
 */
using GuiClr.App;
using EagleClr;

namespace GuiClr.SystemTree
{
    public class AddViewToNewTabCommand : Command
    {
        private SavedViewGid  m_viewId;

        public AddViewToNewTabCommand( SavedViewGid savedViewId) :
            base()
        {
            m_viewId = savedViewId;
            Text = Localization.GetString("SystemExplorerAddViewToNewTab");
            Image = null;
        }

        protected override void Execute_()
        {
            // A null view id makes the command do nothing.
            if (m_viewId == null)
            {
                return;
            }

            // Find an open tab showing the given view.
            bool existingTabFound = false;
            IViewWindow activeWindow = GuiManager.Instance.ActiveWindow;
            // Only panels of the active window are searched; the first match takes focus and ends
            // the search.
            foreach (IViewPanel vp in activeWindow.ViewPanels)
            {
                if (vp.CurrentSavedView == m_viewId)
                {
                    activeWindow.FocusedPanel = vp;
                    existingTabFound = true;
                    break;
                }
            }

            if (existingTabFound)
            {
                return;
            }

            // Reached only when no panel shows the view; if creating a panel yields null, nothing
            // is opened.
            IViewPanel newTab = GuiManager.Instance.CreateViewPanel();
            if (newTab == null)
            {
                return;
            }

            // The panel is added and focused before it is told to show the view.
            GuiManager.Instance.ActiveWindow.AddPanelWithFocus(newTab);
            newTab.SetToView(m_viewId);
        }
    }
}
