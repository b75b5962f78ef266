/*
 * Builds the image panel's context menu. A view model is given the application-wide managers from
 * GuiManager and the panel, and returns menu groups. Each group's item definitions become styled
 * MenuItems, and ContextMenuBehaviours.JoinMenuGroups merges the groups into the single list used
 * as the menu's items.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Controls;
using GuiClr.App;
using GuiClr.Behaviours;

namespace GuiClr.ImagePanel
{
    [ExcludeFromCodeCoverage]
    class ImagePanelContextMenuView : ContextMenu
    {
        public ImagePanelContextMenuView(ImagePanel imagePanel) : base()
        {
            this.Style = (System.Windows.Style)FindResource("DropMenuStyle");

            var menuGroupDefinitions = new ImagePanelContextMenuViewModel(GuiManager.Instance.ExportManager, GuiManager.Instance, imagePanel, GuiManager.Instance.PermissionsManager, GuiManager.Instance.SystemCatalog, GuiManager.Instance.ActiveWindow).MenuGroups();
            this.ItemsSource = ContextMenuBehaviours.JoinMenuGroups(menuGroupDefinitions.Select(menuGroupDefinition => menuGroupDefinition.MenuItems.Select(menuItemDefinition => CreateMenuItem_(menuItemDefinition))).ToArray());
        }

        /// <summary>
        /// Copies a definition's text, action, checked state and enabled flag onto a menu item that
        /// uses the truncated item style.
        /// </summary>
        private MenuItem CreateMenuItem_(GuiClr.Controls.MenuItemDefinition menuItemDefinition) => ContextMenuBehaviours.CreateMenuItem(menuItemDefinition.Text, menuItemDefinition.Action, bChecked: menuItemDefinition.Selected, styleId: "DropMenuTruncatedItemStyle", bTranslated: false, isEnabled: menuItemDefinition.IsEnabled);
    }
}
