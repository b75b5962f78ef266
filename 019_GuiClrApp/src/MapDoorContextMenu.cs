/*
 * Context menu for a door on a map, opened as soon as it is constructed. The constructor looks up
 * the door's GUI-reference links in the system catalog. Each time the menu opens, OnOpened
 * rebuilds the item list from fresh commands: it always adds "add to view" and "grant access", and
 * adds "view linked devices" only when links exist. All items share one style key and one
 * camera-in-panel helper.
 */
using GuiClr.App.Alerts;
using GuiClr.Behaviours;
using GuiClr.Commands;
using GuiClr.Directory;
using GuiClr.Iotas;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.App
{
	public class MapDoorContextMenu : ContextMenu
	{
		private readonly AccessControlGid m_accessControlGid;
		private readonly ICameraInPanelHelper m_cameraInPanelHelper;
		private readonly IEnumerable<Link> m_doorLinks;
		private const string menuItemStyleId = "DropMenuItemStyle";

		public MapDoorContextMenu(AccessControlGid accessControlGid)
		{
			m_accessControlGid = accessControlGid;
			m_cameraInPanelHelper = new CameraInPanelHelper();
			m_doorLinks = GuiManager.Instance.SystemCatalog.GetLinksWithSource(new LinkKey(m_accessControlGid.ToGid(), (LinkType)LinkTypes_t.LINK_TYPE_GUI_REFERENCES));

			ContextMenuBehaviours.SetAutoClean(this, true);
			// FindResource throws if DropMenuStyle cannot be found in the element's resource
			// scope.
			Style = (Style)FindResource("DropMenuStyle");
			// Setting IsOpen makes the menu show itself, and OnOpened then fills in its items.
			IsOpen = true;
		}

		protected override void OnOpened(RoutedEventArgs e)
		{
			List<MenuItem> menuItems = new List<MenuItem>
			{
				CreateAddToViewMenuItem(),
				CreateGrandDoorAccessMenuItem()
			};

			if (m_doorLinks.Any())
			{
				menuItems.Add(CreateViewLinkedDevicesMenuItem());
			}

			// Items are replaced on each open, so commands and the permission check are recreated
			// every time.
			ItemsSource = menuItems;

			base.OnOpened(e);
		}

		private MenuItem CreateAddToViewMenuItem()
		{
			var addToViewCommand = new AddToViewPanelCommand(CreateClientRefObjects(), m_cameraInPanelHelper);

			return ContextMenuBehaviours.CreateMenuItem(
				addToViewCommand.Text,
				() => addToViewCommand.Execute(null),
				"",
				false,
				"MapDoorAddToView",
				menuItemStyleId);
		}

		private MenuItem CreateGrandDoorAccessMenuItem()
		{
			var grantAccessCommand = new GrantDoorAccessCommand(
				accessControlGid: m_accessControlGid,
				accessControlManager: GuiManager.Instance.AccessControlManager,
				systemCatalog: GuiManager.Instance.SystemCatalog,
				alertFactory: new AlertFactory(),
				alertManager: GuiManager.Instance.AlertManager)
			{ Available = GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.ACCESS_CONTROL_DEVICE_CONTROL, m_accessControlGid) };

			return ContextMenuBehaviours.CreateMenuItem(
				grantAccessCommand.Text,
				() => grantAccessCommand.Execute(null),
				"",
				false,
				"MapDoorNodeGrantAccess",
				menuItemStyleId);
		}

		private MenuItem CreateViewLinkedDevicesMenuItem()
		{
			var viewLinkedDevicesCommand = new ViewDoorLinkedDevicesCommand(
				m_accessControlGid,
				m_cameraInPanelHelper,
				GuiManager.Instance.SystemCatalog);

			return ContextMenuBehaviours.CreateMenuItem(
				viewLinkedDevicesCommand.Text,
				() => viewLinkedDevicesCommand.Execute(null),
				"",
				false,
				"MapDoorViewLinkedDevices",
				menuItemStyleId);
		}

		/// <summary>
		/// Wraps the door as a single access-control client object, which is the input
		/// AddToViewPanelCommand takes.
		/// </summary>
		private ClientRefObjects CreateClientRefObjects()
		{
			ClientRefObjects clientRefObjects = new ClientRefObjects();

			clientRefObjects.objects.Add(new ClientRefObject(m_accessControlGid.ToGid(), new ClientObjectDeviceParams(ClientObjectDeviceType_t.CLIENT_OBJECT_DEVICE_TYPE_ACCESS_CONTROL)));

			return clientRefObjects;
		}
	}
}
