/*
 * Wraps drag-and-drop data, keeping it as the panel only when it implements IChildPanel, otherwise
 * null.
 */
namespace GuiClr.App
{
    public class ChildPanelDnd
    {
        // Passed panel
        private IChildPanel m_panel;

        public ChildPanelDnd(object data)
        {
            m_panel = data as IChildPanel;
        }

        public IChildPanel Panel { get { return m_panel; } }
    }
}
