/*
 * Asynchronous command that asks the access control manager to grant access at one door, then
 * shows a success or error alert naming the door. Execute_ runs the grant call inside a Task.Run
 * task. The result callback looks up the door's name and builds and shows the alert through the UI
 * dispatcher. Null dependencies fall back to GuiManager singletons or a new AlertFactory.
 */
using EagleClr;
using GuiClr.App.Alerts;
using System;
using System.Threading.Tasks;
using GuiClr.Commands;
using Telerik.Windows.Controls;

namespace GuiClr.App
{
    public class GrantDoorAccessCommand : AwaitableDelegateCommand
    {
        private IAccessControlManager m_accessControlManager;
        private ISystemCatalog m_systemCatalog;
        private IAlertFactory m_alertFactory;
        private IAlertManager m_alertManager;
        private AccessControlGid m_doorId;

        public GrantDoorAccessCommand(
            AccessControlGid accessControlGid,
            IAccessControlManager accessControlManager,
            ISystemCatalog systemCatalog,
            IAlertFactory alertFactory,
            IAlertManager alertManager) : base()
        {
            // The base command runs m_executeMethod, so this hooks Execute_ into command
            // execution.
            m_executeMethod = Execute_;
            m_accessControlManager = accessControlManager ?? GuiManager.Instance.AccessControlManager;
            m_systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
            m_alertFactory = alertFactory ?? new AlertFactory();
            m_alertManager = alertManager ?? GuiManager.Instance.AlertManager;
            m_doorId = accessControlGid;
            Text = EagleClr.Localization.GetString("SystemTreeDoorNodeGrantAccess");
            Image = null;
        }

        private async Task Execute_(object arg)
        {
            // Without a door id, executing does nothing.
            if (m_doorId != null)
            {
                // The await ends when GrantDoorAccess returns; the result handler may run later,
                // on whatever thread the manager calls it from.
                await Task.Run(() => { m_accessControlManager.GrantDoorAccess(m_doorId, GrantDoorResultHandler_); });
            }
        }

        private void GrantDoorResultHandler_(Error error)
        {
            // A missing status or name gives an empty string, so the message still formats with no
            // door name.
            string doorName = m_systemCatalog.GetAccessControlEntityStatus(m_doorId)?.Name ?? string.Empty;
            // Alert creation and display are marshalled through the dispatcher because this
            // callback may run off the UI thread.
            Controls.DispatcherService.ExecuteWithDispatcher(() =>
            {
                IAlert alert;
                // Only Error.OK counts as success; any other code shows the failure alert.
                if (error == Error.OK)
                    alert = m_alertFactory.CreateSuccessAlert(EagleClr.Localization.GetString("ImagePanelGrantDoorSuccessTitle"),
                                                              EagleClr.Localization.GetString("ImagePanelGrantDoorSuccess") % doorName);
                else
                    alert = m_alertFactory.CreateErrorAlert(EagleClr.Localization.GetString("ImagePanelGrantDoorFailedTitle"),
                                                            EagleClr.Localization.GetString("ImagePanelGrantDoorFailedError") % doorName);

                m_alertManager.ShowAlert(alert, AlertScreenPosition.TopLeft);
            });
        }
    }
}
