/*
 * Declares a control with plain auto-properties for selection, activity, parent view and tab
 * panels, and toolbar. Its public methods return without effect and its virtual hooks have empty
 * bodies that subclasses may override.
 */
using GuiClr;
using GuiClr.Base.Controls;

namespace GuiClr.App
{
    public class ChildPanelDeprecated : GuiClr.Base.Controls.MinMaxSizeNotifyControl
    {
        public ChildPanelDeprecated()
            : base()
        {
        }

        public bool Selected { get; set; }

        public bool Active { get; set; }

        public ViewPanel ParentViewPanel { get; set; }

        public TabPanel ParentTabPanel { get; set; }

        public ChildPanelToolbar Toolbar { get; set; }

        public void Close()
        {
        }

        /// <summary>
        /// Each read builds a new default Rectangle, so position and size are all zero unless a
        /// subclass overrides this.
        /// </summary>
        public virtual System.Drawing.Rectangle ViewArea
        {
            get
            {
                return new System.Drawing.Rectangle();
            }
        }

        /// <summary>
        /// Always false: there is no setter, and nothing in this class calls RegisterWithTracker_.
        /// </summary>
        public bool RegisterWithTracker
        {
            get { return false; }
        }

        public void SelectPanel()
        {
        }

        protected virtual void OnActiveChanged_()
        {
        }

        protected virtual void OnSelectPanel_()
        {
        }

        protected virtual void OnSelectedChanged_()
        {
        }

        protected virtual void RegisterWithTracker_(bool bRegister)
        {
        }
    }
}
