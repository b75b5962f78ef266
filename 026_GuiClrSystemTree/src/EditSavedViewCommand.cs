/*
 * Command that asks the GUI manager to edit one saved view; its label is a localized string and it
 * has no image.
 */
using System.Text;
using EagleClr;
using GuiClr.App;

namespace GuiClr.SystemTree
{
    public class EditSavedViewCommand : Command
    {
        readonly SavedViewGid m_viewId;

        public EditSavedViewCommand(SavedViewGid savedViewId)
        {
            m_viewId = savedViewId;
            Text = (string)EagleClr.Localization.GetString("SystemExplorerEditSavedView");
            Image = null;
        }

        protected override void Execute_()
        {
            // A null id makes running the command do nothing.
            if (m_viewId == null) return;

            GuiManager.Instance.EditSavedView(m_viewId);
        }
    }
}
