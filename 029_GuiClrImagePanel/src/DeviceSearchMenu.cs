/*
 * Drop-down menu with pixel and thumbnail search entries, rebuilt each time it opens and only for
 * users with the BasicUseAllCameras privilege. Choosing an entry creates a search panel in that
 * mode over the focused view panel's timeline view and adds it to the active window with focus.
 */
using GuiClr.Behaviours;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using GuiClr;
using GuiClr.App;
using GuiClr.App.Enums;

namespace GuiClr.ImagePanel
{
	class DeviceSearchMenu : ContextMenu
	{
		public DeviceSearchMenu() : base()
		{
			Style = (Style)FindResource("DropMenuStyle");
		}

		/// <summary>
		/// Read once from the GuiManager singleton when the menu is constructed.
		/// </summary>
		IPermissionsManager m_permissionsManager = GuiManager.Instance.PermissionsManager;

		protected override void OnOpened(RoutedEventArgs e)
		{
			// Without the privilege the menu is emptied and the base open
			// handling is skipped.
			if (!m_permissionsManager.IsAllowed(Privilege.BasicUseAllCameras))
			{
				ItemsSource = null;
				return;
			}

			// Rebuilding on every open means the privilege is checked anew each time.
			List<MenuItem> items = new List<MenuItem>();

			MenuItem pixelItem = ContextMenuBehaviours.CreateMenuItem(
				"NewTaskPanelSearchPixelSearchTask", () => CreateSearch_(SearchMode.PixelSearch), "GlyphIconsSearchRecordedMotion",
				false, "DeviceSearchMenuPixelSearch", "DropMenuItemStyle"
			);

			MenuItem thumbnailItem = ContextMenuBehaviours.CreateMenuItem(
				"NewTaskPanelSearchThumbnailSearchTask", () => CreateSearch_(SearchMode.ThumbnailSearch), "GlyphIconsSearchRecordedThumbnail",
				false, "DeviceSearchMenuThumbnailSearch", "DropMenuItemStyle"
			);

			items.Add(pixelItem);
			items.Add(thumbnailItem);

			ItemsSource = items;

			base.OnOpened(e);
		}

		private void CreateSearch_(SearchMode searchMode)
		{
			var activePanel = GuiManager.Instance.ActiveWindow.FocusedViewPanel;
			// Without a focused panel that sits in a view window, no search panel is created.
			if (activePanel == null || activePanel.ParentViewWindow == null)
			{
				return;
			}

			var newSearchPanel = GuiManager.Instance.CreateSearchPanel(searchMode, activePanel.ParentWindowTimeline.View);
			GuiManager.Instance.ActiveWindow.AddPanelWithFocus(newSearchPanel);
		}

		protected override AutomationPeer OnCreateAutomationPeer()
		{
			// The peer adds nothing beyond FrameworkElementAutomationPeer.
			return new GuiClrDeviceSearchMenuAutomationPeer(this);
		}
	}

	public class GuiClrDeviceSearchMenuAutomationPeer : FrameworkElementAutomationPeer
	{
		public GuiClrDeviceSearchMenuAutomationPeer(FrameworkElement owner) : base(owner)
		{
		}
	}
}
