/*
 * Builds one node of the system tree, either for a device root or for one of its entities, from
 * what the GUI manager's system catalog reports. It keeps the node's name, status, icon type and
 * visibility in step with that catalog. The constructor subscribes to root-info,
 * display-logical-id and entity change events, then runs UpdateNodeType_ and UpdateState_. The
 * catalog handlers rerun those two methods, and Dispose detaches the same handlers. A root that
 * shows exactly one camera or presence detector, and is not an encoder, is collapsed onto that
 * entity by swapping its id, info and subscriptions. Root nodes create DeviceTreeNode children for
 * the entities the view state's filter admits, and the command properties build a fresh command on
 * each read.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Containers;
using GuiClr.Conv;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Localization = EagleClr.Localization;

namespace GuiClr.SystemTree
{
	/// <summary>
	/// Only one of m_rootInfo and m_entityInfo is looked up at construction, chosen by whether the
	/// id is a root. Either may still be null when the catalog has no entry, and many members treat
	/// the case where both are null as an unknown device.
	/// </summary>
	public class DeviceTreeNode: TreeNode
	{
		/// <summary>
		/// Not readonly, because UpdateNodeType_ may replace a root id with its single entity's id.
		/// Handlers keyed by the id must be detached before that change and reattached after it.
		/// </summary>
		protected DeviceGid m_deviceId;

		/// <summary>
		/// Set only for entity ids, and replaced whole by OnEntityInfoChanged_.
		/// </summary>
		protected IEntityInfo m_entityInfo;

		/// <summary>
		/// Set only for root ids, replaced by OnRootInfoChanged_ and cleared when the node
		/// collapses onto an entity.
		/// </summary>
		protected IRootInfo m_rootInfo;

		/// <summary>
		/// Shows connection state by default.
		/// </summary>
		public DeviceTreeNode (IViewState viewState, DeviceGid deviceId, INodeTreeFactory nodeFactory):
		this(viewState, deviceId, true, nodeFactory)
		{
		}

		/// <summary>
		/// When false, the end of UpdateState_ forces NodeState to Connected, overriding the status
		/// it computed, but the suffix text it chose is still applied.
		/// </summary>
		private readonly bool m_bShowConnectionState = true;

		public DeviceTreeNode (IViewState viewState, DeviceGid deviceId, bool bShowConnectionState, INodeTreeFactory nodeFactory):
		base(viewState, deviceId, nodeFactory)
		{
			m_bShowConnectionState = bShowConnectionState;
			if (deviceId.IsRoot)
			{
				m_rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(deviceId);
			}
			else
			{
				m_entityInfo = GuiManager.Instance.SystemCatalog.GetEntity(deviceId);
			}
			m_deviceId = deviceId;
			// Checkboxes are hidden only when none of the three view-state options asks for them;
			// for example, ShowCheckBoxes set to true on its own keeps them.
			if (m_viewState.SingleObjectCheckMode != SingleObjectCheckModes.SingleDevice && m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None && !m_viewState.ShowCheckBoxes)
			{
				ShowCheckbox = false;
			}
			// RootInfoChanged is keyed by the root gid, so an entity node also receives changes of
			// its parent device.
			if (this.m_deviceId != null)
			{
				 GuiManager.Instance.SystemCatalog.RootInfoChanged[this.m_deviceId.ToRootDeviceGid] += OnRootInfoChanged_;
			}
			GuiManager.Instance.ClientSettingsManager.DisplayLogicalIdChanged += OnDisplayLogicalIdChanged_;
			// The order matters here. The two handlers run once by hand to seed LogicalIdSuffix
			// and the preview flag. AttachCb_ subscribes under the current id before
			// UpdateNodeType_ may swap it, which UpdateNodeType_ does by detaching and reattaching
			// itself. UpdateState_ runs last so it sees the final id and info.
			OnDisplayLogicalIdChanged_();
			OnImagePreviewEnabledChanged_();
			AttachCb_();
			UpdateNodeType_();
			UpdateState_();
		}

		/// <summary>
		/// Encoder, I/O board, speaker and presence-detector roots always show. Other roots show
		/// only when they have children or are in error, and entity nodes defer to the base.
		/// </summary>
		public override bool ShowIfEmpty
		{
			get
			{
				if (m_rootInfo != null && (m_rootInfo.RootType == RootType.Encoder || m_rootInfo.RootType == RootType.IoBoard ||
				m_rootInfo.RootType == RootType.Speaker || m_rootInfo.RootType == RootType.PresenceDetector))
				{
					return true;
				}
				if (m_deviceId.IsRoot)
				{
					return Children.Any() || (m_rootInfo != null && m_rootInfo.IsError);
				}
				return base.ShowIfEmpty;
			}
		}

		public override ClientRefObject ClientRefObject
		{
			get
			{
				// Built anew on each read; root ids map to the root device type and every other id
				// maps to entity.
				return new ClientRefObject(m_deviceId, new ClientObjectDeviceParams(m_deviceId.IsRoot ? ClientObjectDeviceType_t.root : ClientObjectDeviceType_t.entity));
			}
		}

		public override void Dispose ()
		{
			// If the manager, its settings manager, the catalog or the id is missing, the method
			// returns without setting m_bIsDisposed, so nothing is detached on that call.
			if ( m_bIsDisposed || ( GuiManager.Instance == null
			|| GuiManager.Instance?.ClientSettingsManager == null
			|| m_deviceId == null || GuiManager.Instance.SystemCatalog == null ) )
			{
				return;
			}
			m_bIsDisposed = true;
			DetachCb_();
			GuiManager.Instance.SystemCatalog.RootInfoChanged[this.m_deviceId.ToRootDeviceGid] -= OnRootInfoChanged_;
			GuiManager.Instance.ClientSettingsManager.DisplayLogicalIdChanged -= OnDisplayLogicalIdChanged_;
			// Iterates a snapshot of Children. Only DeviceTreeNode children have
			// OnInfoObjectChanged_ attached, which AddNodesFromEntities_ does.
			foreach (IHierarchicalObject child in Children.ToList())
			{
				DeviceTreeNode childNode;
				if ((childNode = child as DeviceTreeNode) != null)
				{
					childNode.InfoObjectChanged -= OnInfoObjectChanged_;
				}
			}
			base.Dispose();
		}

		protected override void OnMouseDoubleClick_ ()
		{
			// A leaf node runs the add-to-view command when the view state allows it, while a node
			// with children toggles its expansion instead.
			if (Children.Count == 0)
			{
				if (m_viewState.AddToPanelOnDoubleClick)
				{
					AddToViewPanelCommand.Execute(null);
				}
			}
			else
			{
				IsExpanded = !IsExpanded;
			}
		}

		/// <summary>
		/// Runs a chain of case-insensitive substring tests and returns true on the first hit: the
		/// base match, the text "Name (suffix)", the root's serial number, location, endpoint
		/// address and physical address, and finally a camera's logical id.
		/// </summary>
		protected override bool StringMatch_ (string searchStr)
		{
			if (base.StringMatch_(searchStr))
			{
				return true;
			}
			// For example, Name "Lobby" with suffix "7" gives "Lobby (7)", which a search for "by
			// (7" matches; with no suffix the text is "Lobby ()".
			int start = $"{Name} ({LogicalIdSuffix})".IndexOf(searchStr, StringComparison.OrdinalIgnoreCase);
			if (start >= 0)
			{
				return true;
			}
			// Entity nodes have no m_rootInfo, so they fall back to a catalog lookup by their own
			// id, as elsewhere in this class.
			IRootInfo rootInfo = m_rootInfo ?? GuiManager.Instance.SystemCatalog?.GetRoot(m_deviceId);
			if (rootInfo != null)
			{
				if (rootInfo.SerialNumber != null && rootInfo.SerialNumber.IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
				if (rootInfo.Location != null && rootInfo.Location.IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
				if (rootInfo.Endpoint != null && rootInfo.EndpointAddress.IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
				if (rootInfo.PhysicalAddress != null && rootInfo.PhysicalAddress.ToString().IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
			}
			// The camera's logical id is searched even when DisplayLogicalId is off and the suffix
			// is empty.
			if (m_entityInfo != null && m_entityInfo.EntityType == EntityInfoType.camera)
			{
				var cameraInfo = (EntityInfoCamera)m_entityInfo;
				if (cameraInfo.LogicalId.ToString().IndexOf(searchStr, StringComparison.OrdinalIgnoreCase) >= 0)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// All of these must hold: the node is a camera entity, it has recorded data or a connected
		/// root, the view state's preview option is on and the MlbPreviewStandAlone capability is
		/// present. Root nodes have no entity info, so they get false.
		/// </summary>
		public override bool CanShowImagePreview
		{
			get
			{
				EntityInfoCamera cameraInfo = m_entityInfo as EntityInfoCamera;
				IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId);
				bool isCameraNode = cameraInfo != null && cameraInfo.EntityType.Equals(EntityInfoType.camera);
				bool hasRecordedData = cameraInfo != null && cameraInfo.HasRecordedData;
				bool isRootConnected = rootInfo != null && rootInfo.IsConnected;
				return (hasRecordedData || isRootConnected) && m_viewState.ShowImagePreview && GuiManager.Instance.HasCap(AppCaps_t.MlbPreviewStandAlone) && isCameraNode;
			}
		}

		protected override void OnImagePreviewEnabledChanged_ ()
		{
			bool isShowImagePreviewEnabled = GuiManager.Instance.ClientSettingsManager.ImagePreviewEnabled;
			// Assigns only when the setting differs from the current value.
			if (isShowImagePreviewEnabled != IsShowImagePreviewEnabled)
			{
				IsShowImagePreviewEnabled = isShowImagePreviewEnabled;
			}
		}

		private EntityTypes m_entityType;

		public EntityTypes EntityType
		{
			get
			{
				// Root ids report None whatever value is stored; the setter raises a notification
				// only on a real change.
				return m_deviceId.IsRoot ? EntityTypes.None : m_entityType;
			}
			private set
			{
				if (m_entityType != value)
				{
					m_entityType = value;
					RaisePropertyChanged_("EntityType");
				}
			}
		}

		public AddToViewPanelCommand AddToViewPanelCommand
		{
			get
			{
				// Unavailable unless the node has root or entity info and either its root is
				// connected or NodeState carries the RecordedData flag.
				AddToViewPanelCommand command = new AddToViewPanelCommand(ClientRefObjectList)
				{
					Available = false
				};
				if (m_rootInfo != null || m_entityInfo != null)
				{
					bool isRootOrEntityConnected = (m_rootInfo ?? GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId))?.IsConnected ?? false;
					bool hasRecordedData = NodeState.HasFlag(NodeState.RecordedData);
					command.Available = isRootOrEntityConnected || hasRecordedData;
				}
				return command;
			}
		}

		public PropertiesCommand PropertiesCommand
		{
			get
			{
				// Available is the opposite of setup permission. When the SetupDetails capability,
				// a connected device and the SetupCameraGeneral privilege are all present,
				// properties are withheld; otherwise properties are shown if the PropertiesView
				// capability is held. For example, a disconnected device with both capabilities is
				// not setup-permitted, so Available is true.
				PropertiesCommand command = new PropertiesCommand(m_deviceId)
				{
					Available = false
				};
				if (m_rootInfo != null || m_entityInfo != null)
				{
					bool isConnected = (m_rootInfo ?? GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId))?.IsConnected ?? false;
					bool isCameraSetupRolePermitted = false;
					if (GuiManager.Instance.HasCap(AppCaps_t.SetupDetails))
					{
						isCameraSetupRolePermitted = isConnected && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SetupCameraGeneral, m_deviceId);
					}
					bool isPropertyAndPerm = !isCameraSetupRolePermitted && GuiManager.Instance.HasCap(AppCaps_t.PropertiesView);
					command.Available = isPropertyAndPerm;
				}
				return command;
			}
		}

		public SetupPanelCommand SetupCommand
		{
			get
			{
				// Requires the SetupDetails capability, a connected root and some camera-setup
				// permission, plus an enabled entity when entity info exists. Each of the two info
				// lookups falls back to the catalog when the matching field is null.
				SetupPanelCommand command = new SetupPanelCommand
				{
					Available = false
				};
				if (m_rootInfo != null || m_entityInfo != null)
				{
					IRootInfo rootInfo = m_rootInfo ?? GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId);
					IEntityInfo entityInfo = m_entityInfo ?? GuiManager.Instance.SystemCatalog.GetEntity(m_deviceId);
					bool isConnected = rootInfo?.IsConnected ?? false;
					bool isCameraSetupRolePermitted = false;
					if (GuiManager.Instance.HasCap(AppCaps_t.SetupDetails))
					{
						isCameraSetupRolePermitted = isConnected && PermissionsOps.HasAnyCameraSetup(m_deviceId, null);
						if (entityInfo != null)
						{
							isCameraSetupRolePermitted = isCameraSetupRolePermitted && entityInfo.IsEnabled;
						}
					}
					command.Available = isCameraSetupRolePermitted;
				}
				return command;
			}
		}

		private void UpdateNodeType_ ()
		{
			// Stops if the catalog, the root info or the server info is missing.
			if (GuiManager.Instance.SystemCatalog == null)
			{
				return;
			}
			IRootInfo rootInfo = GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId);
			IServerInfo serverInfo = GuiManager.Instance.SystemCatalog.GetServer(m_deviceId.ToServerGid);
			IEntityInfo entityInfo = m_entityInfo;
			if (rootInfo == null)
				return;
			if (serverInfo == null)
				return;
			int entityCount = 0;
			// Counts the root's cameras and presence detectors that the view state shows. For a
			// root node, which has no entity info, the first one counted becomes the candidate to
			// collapse onto.
			foreach ( IEntityInfo childEntityInfo in GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id))
			{
				if ((childEntityInfo.EntityType == EntityInfoType.camera && m_viewState.EntitiesToShow.HasFlag(EntityTypes.camera)) || (childEntityInfo.EntityType == EntityInfoType.presenceDetector && m_viewState.EntitiesToShow.HasFlag(EntityTypes.presenceDetector)))
				{
					entityCount = entityCount + 1;
					if (entityInfo == null)
					{
						/*
							If newly subscribed viewstate contains only 1 entities then use
							first entity info as root node.
						*/
						entityInfo = childEntityInfo;
					}
				}
			}
			// Kept so a swap of the id below can be detected.
			DeviceGid oldDeviceId = m_deviceId;
			/*
				Hide root node when viewstate contains only 1 entities,
				to display as root node when expanding,
				to express device info and strong tree structure view
			*/
			if ( m_deviceId.IsRoot && entityCount == 1
				&& ( entityInfo.EntityType == EntityInfoType.camera ||
				entityInfo.EntityType == EntityInfoType.presenceDetector )
				&& rootInfo.RootType != RootType.Encoder
			)
			{
				// The node collapses onto its single entity. Handlers are detached under the root
				// id and reattached under the entity id, and Gid takes the new id. For example,
				// one shown camera next to a hidden digital input counts 1 and collapses, while
				// two cameras count 2 and the node stays a root.
				DetachCb_();
				m_rootInfo = null;
				m_entityInfo = entityInfo;
				m_deviceId = entityInfo.Id;
				AttachCb_();
				Gid = m_deviceId;
			}
			// After a swap the id is no longer a root, so by default no children are added.
			// Otherwise all of the root's catalog entities go to AddNodesFromEntities_, which
			// filters them.
			if ( ShouldAddChildEntities() )
			{
				AddNodesFromEntities_(
				GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id).ToList());
			}
			// The off-then-on toggle makes the IsRegistered setter run again under the new id, but
			// only when the node was already registered.
			if ( oldDeviceId != m_deviceId && IsRegistered )
			{
				IsRegistered = false;
				IsRegistered = true;
			}
		}

		/// <summary>
		/// Entity ids listen for changes to their own info, and root ids listen for changes to
		/// their entity list. DetachCb_ mirrors this and must see the same id, which is why
		/// UpdateNodeType_ detaches before it changes m_deviceId.
		/// </summary>
		private void AttachCb_ ()
		{
			if (!m_deviceId.IsRoot)
			{
				GuiManager.Instance.SystemCatalog.EntityInfoChanged[this.m_deviceId] += OnEntityInfoChanged_;
				return;
			}
			GuiManager.Instance.SystemCatalog.EntityInfoListChanged[this.m_deviceId] += OnEntityInfoListChanged_;
		}

		/// <summary>
		/// Guards against a missing catalog or id because it also runs from Dispose.
		/// </summary>
		private void DetachCb_ ()
		{
			if ( GuiManager.Instance.SystemCatalog != null
			&& m_deviceId != null )
			{
				if ( !m_deviceId.IsRoot )
				{
					GuiManager.Instance.SystemCatalog.EntityInfoChanged[m_deviceId] -= OnEntityInfoChanged_;
				}
				else
				{
					GuiManager.Instance.SystemCatalog.EntityInfoListChanged[m_deviceId] -= OnEntityInfoListChanged_;
				}
			}
		}

		/// <summary>
		/// Ignored while the node knows neither root nor entity info. Additions are picked up by
		/// UpdateNodeType_, which rereads the root's entities from the catalog. For a root, each
		/// removed child is unhooked and removed, and null ids are skipped.
		/// </summary>
		private void OnEntityInfoListChanged_ (IEnumerable<IEntityInfo> addedEntities, IEnumerable<DeviceGid> removedEntities)
		{
			if ( (m_rootInfo == null && m_entityInfo == null)
				|| GuiManager.Instance.SystemCatalog == null )
			{
				return;
			}
			UpdateNodeType_();
			UpdateState_();
			if (m_deviceId.IsRoot)
			{ 
				foreach ( DeviceGid deviceId in removedEntities )
				{
					if ( deviceId == null )
					{
						continue;
					}
					TreeNode node = GetTreeNodeById(deviceId);
					if (node != null)
					{
						node.InfoObjectChanged -= OnInfoObjectChanged_;
					}
					RemoveNode_(deviceId);
				}
			}
		}

		/// <summary>
		/// The suffix is the camera's logical id when the setting is on. It stays empty for nodes
		/// that are not cameras, when the setting is off, or when the id equals uint.MaxValue. For
		/// example, logical id 12 gives "12".
		/// </summary>
		private void OnDisplayLogicalIdChanged_ ()
		{
			bool displayLogicalId = GuiManager.Instance.ClientSettingsManager.DisplayLogicalId;
			string logicalIdSuffix = string.Empty;
			if (displayLogicalId)
			{
				EntityInfoCamera cameraInfo = (m_entityInfo as EntityInfoCamera);
				if (cameraInfo != null)
				{
					logicalIdSuffix = cameraInfo.LogicalId != uint.MaxValue ? cameraInfo.LogicalId.ToString() : string.Empty;
				}
			}
			LogicalIdSuffix = logicalIdSuffix;
		}

		/// <summary>
		/// Maps catalog entity kinds to the view-state filter flags; kinds not listed, camera and
		/// ptz among them, map to None.
		/// </summary>
		private EntityTypes EntityInfoTypeToEntityType_ (EntityInfoType infoType)
		{
			switch (infoType)
			{
				case EntityInfoType.speaker:
					return EntityTypes.speaker;
				case EntityInfoType.digitalInput:
					return EntityTypes.digitalInput;
				case EntityInfoType.digitalOutput:
					return EntityTypes.digitalOutput;
				case EntityInfoType.analyticChannel:
					return EntityTypes.analyticChannel;
				case EntityInfoType.presenceDetector:
					return EntityTypes.presenceDetector;
				default:
					return EntityTypes.None;
			}
		}

		/// <summary>
		/// Display name used when neither root nor entity info is known.
		/// </summary>
		private static readonly string mr_defaultDiplayName = "Device";

		/// <summary>
		/// Acts only for root nodes, runs when a child reports a change and after children are
		/// added, and only ever hides the checkbox. It hides it when children exist without
		/// hierarchical checkbox behaviour, or when cameras are filtered out.
		/// </summary>
		private void OnInfoObjectChanged_ ()
		{
			if (!m_deviceId.IsRoot)
			{
				return;
			}
			if ((m_viewState.HierarchicalCheckboxBehaviour == HierarchicalCheckboxBehaviours.None && Children.Count > 0) ||
				!m_viewState.EntitiesToShow.HasFlag(EntityTypes.camera))
			{
				ShowCheckbox = false;
			}
		}

		/// <summary>
		/// Recomputes the display name, status flags, NodeState, suffix, NodeType, EntityType and
		/// visibility from the current info, then raises notifications. When no root info is found,
		/// the flags keep their defaults: disconnected, active and without error.
		/// </summary>
		protected void UpdateState_ ()
		{
			if (m_rootInfo != null)
			{
				// Local digital I/O roots are named with the converter's text for the API type
				// instead of the root's name.
				if (m_rootInfo.ApiType == DeviceApiType.LocalDigitalIo)
				{
					DisplayName =
					new DeviceApiTypeConverter().Convert(
					m_rootInfo.ApiType, null, null, null).ToString();
				}
				else
				{
					DisplayName = m_rootInfo.Name;
				}
			}
			else if (m_entityInfo != null)
			{
				DisplayName = m_entityInfo.Name;
			}
			else
			{
				DisplayName = mr_defaultDiplayName;
			}
			bool isConnected = false,
			isActive = true,
			isError = false,
			isUpgrading = false,
			hasRecordedData = false,
			isControlledByPtz = false,
			isEntityEnabled = m_entityInfo?.IsEnabled ?? true;
			string suffix = "";
			if (m_rootInfo != null || m_entityInfo != null)
			{
				IRootInfo rootInfo = m_rootInfo ?? GuiManager.Instance.SystemCatalog.GetRoot(m_deviceId);
				if (rootInfo != null)
				{
					isConnected = !rootInfo.IsDisconnected;
					isActive = rootInfo.IsActive;
					isUpgrading = rootInfo.IsUpgrading;
					isError = rootInfo.IsError;
				}
				// A root aggregates over its entities. Any camera with recorded data sets
				// hasRecordedData, and any PTZ with logical control or magnification sets
				// isControlledByPtz.
				if (m_deviceId.IsRoot)
				{
					foreach (IEntityInfo entityInfo in GuiManager.Instance.SystemCatalog.GetEntities(rootInfo.Id))
					{
						if (entityInfo.EntityType == EntityInfoType.camera)
						{
							EntityInfoCamera camera = entityInfo as EntityInfoCamera;
							if (camera != null && camera.HasRecordedData)
							{
								hasRecordedData = true;
							}
						}
						else if (entityInfo.EntityType == EntityInfoType.ptz)
						{
							EntityInfoPtz ptzInfo = entityInfo as EntityInfoPtz;
							if (ptzInfo != null)
							{
								if ((ptzInfo.Capabilities & PtzCaps.logicalControl) != 0 ||
									(ptzInfo.Capabilities & PtzCaps.magnification) != 0)
								{
									isControlledByPtz = true;
								}
							}
						}
					}
				}
				else if (m_entityInfo.EntityType == EntityInfoType.camera)
				{
					// A camera entity takes its own recorded-data flag. It counts as
					// PTZ-controlled only when a capable PTZ on the same root names this camera as
					// its controlling camera.
					EntityInfoCamera camera = m_entityInfo as EntityInfoCamera;
					if (camera != null)
					{
						hasRecordedData = camera.HasRecordedData;
						foreach ( IEntityInfo entityInfo in GuiManager.Instance.SystemCatalog.GetEntities(m_deviceId.ToRootDeviceGid))
						{
							if ( entityInfo.EntityType == EntityInfoType.ptz)
							{
								EntityInfoPtz ptzInfo = entityInfo as EntityInfoPtz;
								if ( ptzInfo != null
								&& (ptzInfo.Capabilities.HasFlag(PtzCaps.logicalControl) || ptzInfo.Capabilities.HasFlag(PtzCaps.magnification)))
								{
									if ( m_entityInfo.Id == ptzInfo.ControllingCameraId)
									{
										isControlledByPtz = true;
										break;
									}
								}
							}
						}
					}
				}
				// The first matching branch wins, in this order: decorations off, upgrading,
				// error, standby when inactive (only if standby is in StatesToShow), offline with
				// recordings, disabled entity, disconnected, and connected. For example, a
				// connected but inactive root with recordings, when standby is not shown, ends as
				// RecordedData with no suffix.
				if (!m_viewState.ShowStatusDecorations)
				{
					NodeState = NodeState.Connected;
				}
				else if (isUpgrading)
				{
					NodeState = NodeState.Waiting;
					suffix = (string)Localization.GetString("DeviceStatusSuffixStatusUpgrading");
				}
				else if (isError)
				{
					NodeState = NodeState.Disconnected;
					if (rootInfo != null)
					{
						// The suffix comes from the first error flag set, checked in this fixed
						// order; for example, TimedOut together with AuthFailed shows the
						// timed-out text.
						if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.NotPresent))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusNotPresent");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.TimedOut))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusTimedOut");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.Incompatible))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusIncompatible");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.Network))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusNetwork");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.License))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusLicense");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.ResourceInUse))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusResourceInUse");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.AuthFailed))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusAuthFailed");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CertValidationFailed))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusCertValidationFailed");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.UnsecureConnection))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusUnsecureConnection");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.LegacyCameraCustomCertUnsupported))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusLegacyCameraCustomCertUnsupported");
						}
						else if (rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.Failed))
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixStatusFailed");
						}
						else
						{
							suffix = (string)Localization.GetString("DeviceStatusSuffixGeneralError");
						}
					}
				}
				else if(m_viewState.StatesToShow.HasFlag(DeviceStates.standby)
								&& !isActive)
				{
					NodeState = NodeState.RecordedData;
					suffix = (string)Localization.GetString("DeviceStatusSuffixStandbyNoPriority");
				}
				else if ((!isConnected || !isActive || !isEntityEnabled)
					&& hasRecordedData)
				{
					NodeState = NodeState.RecordedData;
				}
				else if(!isEntityEnabled)
				{
					NodeState = NodeState.RecordedData;
				}
				else if (!isConnected)
				{
					NodeState = NodeState.Disconnected;
					suffix = (string)Localization.GetString("DeviceStatusSuffixStatusNotPresent");
				}
				else
				{
					NodeState = NodeState.Connected;
				}
				if (m_deviceId.IsRoot)
				{
					if (rootInfo != null)
					{
						// The root type decides the node type; any other root type counts as a
						// camera, shown as a dome when PTZ-controlled.
						switch (rootInfo.RootType)
						{
							case RootType.Encoder:
								NodeType = NodeType.Encoder;
								break;
							case RootType.IoBoard:
								NodeType = NodeType.IoBoard;
								break;
							case RootType.Speaker:
								NodeType = NodeType.Speaker;
								break;
							case RootType.PresenceDetector:
								NodeType = NodeType.PresenceDetector;
								break;
							default:
								NodeType = isControlledByPtz ? NodeType.Dome : NodeType.Camera;
								break;
						}
					}
					else
					{
						NodeType = NodeType.Camera;
					}
				}
				else if (m_entityInfo.EntityType == EntityInfoType.camera)
				{
					if (!isControlledByPtz)
					{
						this.EntityType = EntityTypes.camera;
						NodeType = NodeType.Camera;
					}
					else
					{
						this.EntityType = EntityTypes.camera;
						NodeType = NodeType.Dome;
					}
				}
				else if (m_entityInfo.EntityType == EntityInfoType.digitalInput)
				{
					EntityType = EntityTypes.digitalInput;
					NodeType = NodeType.DigitalInput;
				}
				else if (m_entityInfo.EntityType == EntityInfoType.digitalOutput)
				{
					EntityType = EntityTypes.digitalOutput;
					NodeType = NodeType.DigitalOutput;
				}
				else if (m_entityInfo.EntityType == EntityInfoType.speaker)
				{
					EntityType = EntityTypes.speaker;
					NodeType = NodeType.Speaker;
				}
				else if (m_entityInfo.EntityType == EntityInfoType.analyticChannel)
				{
					EntityType = EntityTypes.analyticChannel;
					NodeType = NodeType.AnalyticChannel;
				}
				else if (m_entityInfo.EntityType == EntityInfoType.presenceDetector)
				{
					EntityType = EntityTypes.presenceDetector;
					NodeType = NodeType.PresenceDetector;
				}
				IsVisible = CalculateVisibility_(rootInfo);
			}
			else
			{
				// Neither info is known, so the node is marked invalid with a not-present suffix,
				// and NodeState and IsVisible are left unchanged.
				suffix = (string)Localization.GetString("DeviceStatusSuffixStatusNotPresent");
				NodeType = NodeType.Invalid;
				EntityType = EntityTypes.None;
			}
			if (!m_bShowConnectionState)
			{
				NodeState = NodeState.Connected;
			}
			SetDisplayNameSuffix(suffix);
			// The logical-id suffix is refreshed because m_entityInfo may have changed.
			OnDisplayLogicalIdChanged_();
			RaisePropertyChanged_(() => CanShowImagePreview);
			RaisePropertyChanged_(() => NodeState);
		}

		/// <summary>
		/// Root nodes are filtered on the root alone, while entity nodes also pass their entity.
		/// </summary>
		protected virtual bool CalculateVisibility_ (IRootInfo rootInfo)
		{
			if (m_deviceId.IsRoot)
			{
				return m_viewState.ShouldShowDevice(rootInfo, null);
			}
			return m_viewState.ShouldShowDevice(rootInfo, m_entityInfo);
		}

		/// <summary>
		/// A root node adopts the new info and reruns type detection, which may collapse it, and
		/// then sends its notification. An entity node only recomputes visibility, and skips that
		/// when the new info is null. Both paths end in UpdateState_.
		/// </summary>
		protected virtual void OnRootInfoChanged_ (IRootInfo newRootInfo)
		{
			if (m_deviceId.IsRoot)
			{
				m_rootInfo = newRootInfo;
				UpdateNodeType_();
				SendInfoObjectNotification_();
			}
			else if (newRootInfo != null)
			{
				IsVisible = m_viewState.ShouldShowDevice(newRootInfo, m_entityInfo);
			}
			UpdateState_();
		}

		/// <summary>
		/// The cached info is replaced and state refreshed before SendInfoObjectNotification_ runs,
		/// so handlers attached to InfoObjectChanged see the updated node.
		/// </summary>
		protected virtual void OnEntityInfoChanged_ (IEntityInfo newEntityInfo)
		{
			m_entityInfo = newEntityInfo;
			UpdateState_();
			SendInfoObjectNotification_();
		}

		/// <summary>
		/// Only roots add children. An entity passes when the filter is all, or when it is a known
		/// kind, the filter is not None and the filter has the mapped flag. Each new child is
		/// hooked to OnInfoObjectChanged_, and Dispose and entity removal later unhook it.
		/// </summary>
		protected virtual void AddNodesFromEntities_ (IEnumerable<IEntityInfo> entities)
		{
			if (!m_deviceId.IsRoot)
			{
				return;
			}
			bool bUpdateProperties = false;
			foreach (IEntityInfo entity in entities)
			{
				bUpdateProperties = true;
				EntityTypes entityType = EntityInfoTypeToEntityType_(entity.EntityType);
				if ((m_viewState.EntitiesToShow == EntityTypes.all) ||
					(entity.EntityType != EntityInfoType.unknown && m_viewState.EntitiesToShow != EntityTypes.None && m_viewState.EntitiesToShow.HasFlag(entityType)))
				{
					DeviceTreeNode newNode = CreateChildTreeNode_(m_viewState, entity.Id) as DeviceTreeNode;
					newNode.InfoObjectChanged += OnInfoObjectChanged_;
					AddNode_(newNode);
				}
			}
			// The checkbox check runs once whenever the list was non-empty, even if no entity
			// passed the filter.
			if (bUpdateProperties)
			{
				OnInfoObjectChanged_();
			}
		}

		/// <summary>
		/// Children are built with connection state shown and with this node's factory.
		/// </summary>
		protected virtual TreeNode CreateChildTreeNode_ (IViewState viewState, DeviceGid deviceGid)
		{
			return new DeviceTreeNode(viewState, deviceGid, NodeFactory);
		}

		/// <summary>
		/// Adds children only while the id is a root, so a collapsed node gets none.
		/// </summary>
		protected virtual bool ShouldAddChildEntities ()
		{
			return m_deviceId.IsRoot;
		}
	}
}
