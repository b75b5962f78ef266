/*
 * Keeps an armed child panel in step between the saved view model and the UI. Reading SavedPanel
 * builds an ArmedPanel from the id and the current position. Writing it arms the UI panel and then
 * copies the saved position.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.SavedViews;
using ChildPanel = GuiClr.SavedViews.ChildPanel;

namespace GuiClr.ViewWindow
{
    internal class ArmedPanelSynchronizer : ChildPanelSynchronizer
    {
        public ArmedPanelSynchronizer(
            SavedViewM model, Uuid id, IChildPanel panel)
            : base(model, id, panel)
        {
        }

        public override ChildPanel SavedPanel
        {
            get
            {
                return new ArmedPanel(Id, Position);
            }
            set
            {
                // Armed is written only when the UI panel is not already armed.
                if (!UiPanel.Armed)
                {
                    UiPanel.Armed = true;
                }
                Position = value.Position;
            }
        }
    }
} // end namespace GuiClr.ViewWindow
