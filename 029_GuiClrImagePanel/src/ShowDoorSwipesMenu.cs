/*
 * Fills a door-link context menu each time it opens, with one item per access-control entity that
 * the system catalog links to this device for showing door swipes. Choosing an item runs Command
 * with that entity's status.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.Behaviours;

namespace GuiClr.ImagePanel
{
    public class ShowDoorSwipesMenu : DoorLinkMenuBase
    {
        public static readonly DependencyProperty CommandProperty = DependencyProperty.Register(
            "Command", typeof (ICommand), typeof (ShowDoorSwipesMenu));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override void OnOpened(RoutedEventArgs e)
        {
            var doorLinks = GuiManager.Instance.SystemCatalog.GetLinksWithTarget(new LinkKey(DeviceGid, LinkType.CanShowDoorSwipesFor));
            var swipesMenuItemList = new List<MenuItem>();

            // Link sources that are not AccessControlGid are dropped by OfType.
            foreach (var gid in doorLinks.Select(linkInfo => linkInfo.Source).OfType<AccessControlGid>())
            {
                var controllerInfo = GuiManager.Instance.SystemCatalog.GetAccessControlRootStatus(gid.ToAccessControlRootGid);

                // A door is left out only when its controller status is known and shows it
                // disconnected; a missing controller status does not exclude it.
                if (controllerInfo != null && !((AccessControlRootStatus)controllerInfo).IsConnected)
                    continue;

                var entityInfo = GuiManager.Instance.SystemCatalog.GetAccessControlEntityStatus(gid);

                if (entityInfo == null)
                    continue;

                // entityInfo is declared inside the loop, so each item's lambda captures its own
                // entity.
                var menuItem = ContextMenuBehaviours.CreateMenuItem(entityInfo.Name, () => ShowDoorSwipes_(entityInfo), "", false, "", "DropMenuItemStyle", false, true);
                swipesMenuItemList.Add(menuItem);
            }

            // The items are replaced before base.OnOpened runs, so the menu opens with the freshly
            // built list.
            ItemsSource = swipesMenuItemList;
            base.OnOpened(e);
        }

        private void ShowDoorSwipes_(IAccessControlEntityStatus doorEntity)
        {
            // With no Command bound, choosing an item does nothing.
            if (Command != null)
                Command.Execute(doorEntity);
        }
    }
}
