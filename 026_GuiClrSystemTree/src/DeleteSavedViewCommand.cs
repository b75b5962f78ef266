/*
 * Command that deletes a saved view after a Yes/No confirmation. The question text differs when
 * the view is a monitor. On confirmation, the view's site view item is removed from its cluster
 * before the view itself is deleted.
 */
using System.Collections.Generic;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.SavedViews;

namespace GuiClr.SystemTree
{
    public class DeleteSavedViewCommand : Command
    {
        public DeleteSavedViewCommand(SavedViewGid savedViewId)
        {
            m_viewId = savedViewId;
            Text = Localization.GetString("SystemExplorerDeleteSavedView");
            Image = null;
        }

        protected override void Execute_()
        {
            // With no id the command does nothing and shows no dialog.
            if (m_viewId == null)
            {
                return;
            }

            ISavedViewInfo vi = GuiManager.Instance.SystemCatalog.GetSavedView(m_viewId);
            string question = string.Empty;
            // If the catalog has no info for this id, the generic saved-view question is asked.
            if (vi!= null && vi.IsMonitor)
            {
                question = Localization.GetString("SystemExplorerDeleteSavedMonitorText");
            }
            else
            {
                question = Localization.GetString("SystemExplorerDeleteSavedViewText");
            }
            // Nothing is removed or deleted unless the message box returns true.
            if (DialogManager.ShowModalMessageBox(question, Localization.GetString("SystemExplorerDeleteSavedViewCaption"), DialogManager.Buttons.YesNo, DialogManager.Icon.Information))
            {
                // Make sure the SavedView's Siteview is removed
                GuiManager.Instance.ClusterManager.RemoveSiteViewItem(m_viewId.ToClusterGid, new List<Gid>() { m_viewId });
                // Delete it.
                SavedViewM.Delete(m_viewId);
            }
        }

        private SavedViewGid m_viewId;
    }
}
