using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Carries out the site rules' client actions: a rule that opens saved views opens each in the
    /// active window, focusing the view panel that already shows it, else in a new view panel (as
    /// the open-saved-view shortcut does).
    /// </summary>
    public class RuleActionManager : IRuleActionManager
    {
        /// <summary>
        /// Without a notification manager the application's one is followed.
        /// </summary>
        public RuleActionManager(INotificationManager notificationManager)
        {
            m_notificationManager = notificationManager ?? GuiManager.Instance.NotificationManager;
            if (m_notificationManager != null)
                m_notificationManager.OpenSavedView += OnOpenSavedViewNotification;
        }

        public void OnOpenSavedViewNotification(IEnumerable<SavedViewGid> savedViews)
        {
            var window = GuiManager.Instance.ActiveWindow;
            if (window == null || savedViews == null)
                return;

            foreach (var savedView in savedViews)
            {
                IViewPanel shown = null;
                foreach (var panel in window.ViewPanels)
                {
                    if (panel.CurrentSavedView == savedView)
                    {
                        shown = panel;
                        break;
                    }
                }
                if (shown != null)
                {
                    window.FocusedPanel = shown;
                    continue;
                }

                var viewPanel = GuiManager.Instance.CreateViewPanel();
                if (viewPanel == null)
                    return;
                window.AddPanelWithFocus(viewPanel);
                viewPanel.SetToView(savedView);
            }
        }

        public void Dispose()
        {
            if (m_notificationManager != null)
                m_notificationManager.OpenSavedView -= OnOpenSavedViewNotification;
        }

        private readonly INotificationManager m_notificationManager;
    }
}
