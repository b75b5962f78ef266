/*
 * Each time the menu opens, it is refilled with one entry per access-control role linked to this
 * door that the user may trigger. Door-notification links that target the menu's device are read,
 * and their access-control sources are kept. A source is dropped when the user lacks
 * CanTriggerDoorAction on its cluster, when its root is disconnected, or when it has no entity
 * status. Each remaining entry runs its own GrantDoorAccessCommand.
 */
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Alerts;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using GuiClr.Behaviours;
using System.Collections.Generic;

namespace GuiClr.ImagePanel
{
    public class GrantDoorAccessMenu : DoorLinkMenuBase
    {
        protected override void OnOpened(System.Windows.RoutedEventArgs e)
        {
            // The door is the link target and the roles are the link sources; sources of any other
            // type are discarded by OfType.
            var links = GuiManager.Instance.SystemCatalog.GetLinksWithTarget(new LinkKey(DeviceGid, LinkType.AccessControlDoorNotificationLink));

            List<MenuItem> items = new List<MenuItem>();
            foreach (AccessControlGid accessControlGid in links.Select(l => l.Source).OfType<AccessControlGid>())
            {
                if (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.CanTriggerDoorAction, accessControlGid.ToClusterGid))
                {
                    var rootStatus = (AccessControlRootStatus)GuiManager.Instance.SystemCatalog.GetAccessControlRootStatus(accessControlGid.ToAccessControlRootGid);
                    // A missing root status does not hide the entry; only a root status that
                    // exists and reports not connected does.
                    if (rootStatus != null && !rootStatus.IsConnected)
                    {
                        continue;
                    }
                    var roleStatus = GuiManager.Instance.SystemCatalog.GetAccessControlEntityStatus(accessControlGid);
                    // The entity status supplies the entry's text, so a role without one is
                    // skipped.
                    if (roleStatus == null)
                    {
                        continue;
                    }
                    GrantDoorAccessCommand grantAccessCommand = new GrantDoorAccessCommand(accessControlGid,
                                                                                      GuiManager.Instance.AccessControlManager,
                                                                                      GuiManager.Instance.SystemCatalog,
                                                                                      new AlertFactory(),
                                                                                      GuiManager.Instance.AlertManager);

                    MenuItem menuItem = ContextMenuBehaviours.CreateMenuItem(roleStatus.Name,
                                                                             () => grantAccessCommand.Execute(null),
                                                                             "",
                                                                             false,
                                                                             "",
                                                                             "DropMenuItemStyle",
                                                                             false,
                                                                             true);
                    items.Add(menuItem);
                }
            }
            // The list is rebuilt on every open, so permission and connection changes since the
            // last open take effect.
            ItemsSource = items;
            base.OnOpened(e);
        }
    }
}
