/*
 * Keeps a door swipes panel and the saved-view model in step for one child panel id. Stream mode
 * and badge size changes on the panel are written to the model under the saved view gid, and model
 * changes are pushed back into the panel. The base class's m_bUpdate gates the panel-to-model
 * writes. The model handlers clear it while setting the panel, so the panel's own change event
 * does not echo back into the model, then restore it.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.SavedViews;

namespace GuiClr.ViewWindow
{
    internal class DoorSwipesPanelSynchronizer : ChildPanelSynchronizer
    {
        private DoorSwipesPanel m_panel;
        private SavedViewGid m_savedViewGid;

        public DoorSwipesPanelSynchronizer(SavedViewM model, EagleClr.Uuid id, DoorSwipesPanel panel, SavedViewGid savedViewGid)
            : base(model, id, panel)
        {
            m_panel = panel;
            m_savedViewGid = savedViewGid;

            m_panel.StreamModeChanged += OnStreamModeChanged_;
            m_panel.BadgeSizeChanged += OnBadgeSizeChanged_;

            m_model.DoorSwipePanelStreamModeChanged[Id] += OnModelStreamModeChanged_;
            m_model.DoorSwipePanelBadgeSizeChanged[Id] += OnModelBadgeSizeChanged_;
        }

        /// <summary>
        /// Detaches the same four handlers the constructor attached, including the per-id model
        /// events, before the base class disposes.
        /// </summary>
        public override void Dispose()
        {
            m_panel.StreamModeChanged -= OnStreamModeChanged_;
            m_panel.BadgeSizeChanged -= OnBadgeSizeChanged_;

            m_model.DoorSwipePanelStreamModeChanged[Id] -= OnModelStreamModeChanged_;
            m_model.DoorSwipePanelBadgeSizeChanged[Id] -= OnModelBadgeSizeChanged_;

            m_panel = null;
            base.Dispose();
        }

        private void OnStreamModeChanged_(IChildPanel childPanel)
        {
            if (!m_bUpdate)
                return;

            m_model.SetDoorSwipePanelStreamMode(m_savedViewGid, Id, m_panel.StreamMode);
        }

        private void OnBadgeSizeChanged_(double badgeSize)
        {
            if (!m_bUpdate)
                return;

            m_model.SetDoorSwipePanelBadgeSize(m_savedViewGid, Id, badgeSize);
        }

        private void OnModelStreamModeChanged_(StreamMode streamMode)
        {
            // The flag is restored to its earlier value rather than set to true, so a sync that
            // was already off stays off.
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            m_panel.StreamMode = streamMode;
            m_bUpdate = bUpdate;
        }

        private void OnModelBadgeSizeChanged_(double badgeSize)
        {
            bool bUpdate = m_bUpdate;
            m_bUpdate = false;
            m_panel.SetBadgeSize(badgeSize);
            m_bUpdate = bUpdate;
        }
    }
}
