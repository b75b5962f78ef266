/*
 * Builds the image panel's right-click menu as a fixed sequence of nine groups. Each group decides
 * which items it contributes from the panel's state, the user's privileges and the system catalog.
 * A group that does not apply returns an empty MenuGroupDefinition instead of being left out, so
 * the sequence always has nine entries. Most item actions act on the panel directly, while quick
 * export, setup and full-wide zoom go through the private helpers at the bottom. Visibility and
 * enabled state are decided when MenuGroups is called; the actions run later, on click.
 */
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.App.Export;
using GuiClr.App.Enums;
using GuiClr.App.Alerts;
using GuiClr.Controls;
using GuiClr.Utils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GuiClr.ImagePanel
{
    public class ImagePanelContextMenuViewModel
    {
        readonly IExportManager m_exportManager;
        readonly IGuiManager m_guiManager;
        readonly IImagePanel m_imagePanel;
        readonly IPermissionsManager m_permissionsManager;
        readonly ISystemCatalog m_systemCatalog;
        readonly IViewWindow m_viewWindow;

        /// <summary>
        /// All six collaborators are required; a null for any of them throws ArgumentNullException
        /// here.
        /// </summary>
        public ImagePanelContextMenuViewModel(IExportManager exportManager,
                                              IGuiManager guiManager,
                                              IImagePanel imagePanel,
                                              IPermissionsManager permissionsManager,
                                              ISystemCatalog systemCatalog,
                                              IViewWindow viewWindow)
        {
            m_exportManager = exportManager ?? throw new ArgumentNullException(nameof(exportManager));
            m_guiManager = guiManager ?? throw new ArgumentNullException(nameof(guiManager));
            m_imagePanel = imagePanel ?? throw new ArgumentNullException(nameof(imagePanel));
            m_permissionsManager = permissionsManager ?? throw new ArgumentNullException(nameof(permissionsManager));
            m_systemCatalog = systemCatalog ?? throw new ArgumentNullException(nameof(systemCatalog));
            m_viewWindow = viewWindow ?? throw new ArgumentNullException(nameof(viewWindow));
        }

        public IEnumerable<MenuGroupDefinition> MenuGroups()
        {
            // The list order is the display order of the groups; each call builds fresh
            // definitions from the current state.
            var menuGroups = new List<MenuGroupDefinition>()
            {
                SizingGroup_(),
                SnapshotGroup_(),
                LivePlaybackGroup_(),
                ReplayGroup_(),
                EndStreamGroup_(),
                DisplayPropertiesGroup_(),
                OpenInViewGroup_(),
                InfraredLedsGroup_(),
                QuickExportGroup_()
            };

            return menuGroups;
        }

        /// <summary>
        /// Sizing items are Restore or Maximize for a panel in a view that allows maximizing, Zoom
        /// full wide for a mechanical PTZ camera, and Fit to panel for a digitally zoomed active
        /// panel.
        /// </summary>
        MenuGroupDefinition SizingGroup_()
        {
            var sizingGroupItems = new List<MenuItemDefinition>();

            if (m_imagePanel.ParentViewPanel != null && m_imagePanel.CanMaximize)
            {
                // The panel counts as maximized when it is its view's focused panel. Restore
                // clears that focus and Maximize sets it to this panel, so exactly one of the two
                // items is offered.
                if (m_imagePanel.ParentViewPanel != null && m_imagePanel.ParentViewPanel.FocusedPanel == m_imagePanel)
                {
                    sizingGroupItems.Add(new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuRestore"),
                        () =>
                        {
                            m_imagePanel.ParentViewPanel.FocusedPanel = null;
                        },
                        false,
                        true));
                }
                else
                {
                    sizingGroupItems.Add(new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuMaximize"),
                        () =>
                        {
                            m_imagePanel.ParentViewPanel.FocusedPanel = m_imagePanel;
                        },
                        false,
                        true));
                }
            }

            // CanZoomFullWide_ repeats the lookup that ZoomFullWide_ uses, so the item appears
            // only when a PTZ entity with at least one of the capabilities ZoomFullWide_ acts on
            // is found.
            if (m_imagePanel.MechanicalPtz && CanZoomFullWide_(m_imagePanel.DeviceId))
            {
                sizingGroupItems.Add(new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuZoomFullWide"),
                        () =>
                        {
                            ZoomFullWide_(m_imagePanel.DeviceId);
                        },
                        false,
                        true));
            }

            // Fit to panel applies only to digital zoom: it resets the panel's input region of
            // interest to the default instead of moving a camera.
            if (!m_imagePanel.MechanicalPtz && m_imagePanel.IsZoomedIn && m_imagePanel.Active)
            {
                sizingGroupItems.Add(new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuFitToPanel"),
                        () =>
                        {
                            m_imagePanel.InputRoi = MatrixOps.DefaultInputRoi;
                        },
                        false,
                        true));
            }

            return new MenuGroupDefinition(sizingGroupItems.ToArray());
        }

        MenuGroupDefinition SnapshotGroup_()
        {
            // Snapshot needs a host view panel and a panel that reports it can save one.
            if (m_imagePanel.ParentViewPanel != null && m_imagePanel.CanSaveSnapshot)
            {
                var snapshotGroupItems = new List<MenuItemDefinition>()
                {
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImagePanelContextMenuSnapshot"),
                        m_imagePanel.SaveSnapshot,
                        false,
                        true),
                };

                return new MenuGroupDefinition(snapshotGroupItems.ToArray());
            }

            return new MenuGroupDefinition();
        }

        MenuGroupDefinition LivePlaybackGroup_()
        {
            // Switching between live and playback needs both the live and the recorded video
            // privilege on this device; if either is missing, both items are hidden.
            if (m_imagePanel.DeviceId != null &&
                m_imagePanel.ParentViewPanel != null &&
                m_permissionsManager.IsAllowed(Privilege.ViewLiveVideoStream, m_imagePanel.DeviceId) &&
                m_permissionsManager.IsAllowed(Privilege.ViewRecordedVideoStream, m_imagePanel.DeviceId))
            {
                // The current mode is read once when the menu is built; exactly one of the two
                // items receives true as its third argument.
                bool isOnLive = m_imagePanel.StreamMode == StreamMode.LiveVideo;
                var livePlaybackGroupItems = new List<MenuItemDefinition>()
                {
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuLive"),
                        () =>
                        {
                            m_imagePanel.StreamMode = StreamMode.LiveVideo;
                        },
                        isOnLive,
                        true),
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuPlayback"),
                        () =>
                        {
                            m_imagePanel.StreamMode = StreamMode.ReplayVideo;
                        },
                        !isOnLive,
                        true)
                };

                return new MenuGroupDefinition(livePlaybackGroupItems.ToArray());
            }

            return new MenuGroupDefinition();
        }

        MenuGroupDefinition ReplayGroup_()
        {
            // Instant replay needs only the recorded-video privilege, so it can show while the
            // live/playback switch is hidden.
            if (m_imagePanel.DeviceId != null &&
                m_imagePanel.ParentViewPanel != null &&
                m_permissionsManager.IsAllowed(Privilege.ViewRecordedVideoStream, m_imagePanel.DeviceId))
            {
                var thirtySecondsReplayGroupItems = new List<MenuItemDefinition>()
                {
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuReplay30Sec"),
                        () =>
                        {
                            m_imagePanel.InstantReplay(new TimeSpan(0, 0, 30));
                        },
                        false,
                        true),
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuReplay60Sec"),
                        () =>
                        {
                            m_imagePanel.InstantReplay(new TimeSpan(0, 0, 60));
                        },
                        false,
                        true),
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuReplay90Sec"),
                        () =>
                        {
                            m_imagePanel.InstantReplay(new TimeSpan(0, 0, 90));
                        },
                        false,
                        true),
                };
                return new MenuGroupDefinition(thirtySecondsReplayGroupItems.ToArray());
            }

            return new MenuGroupDefinition();
        }

        MenuGroupDefinition EndStreamGroup_()
        {
            // End stream needs a host view panel and a panel that reports it can close.
            if (m_imagePanel.ParentViewPanel != null &&
                m_imagePanel.CanClose)
            {
                var endStreamgroupItem = new List<MenuItemDefinition>()
                {
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuEndStream"),
                        m_imagePanel.Close,
                        false,
                        true)
                };
                return new MenuGroupDefinition(endStreamgroupItem.ToArray());
            }
            return new MenuGroupDefinition();
        }

        /// <summary>
        /// Display properties is offered for any panel in a view. Camera properties also needs the
        /// Admin app capability, a connected root device and the Setup privilege. The
        /// stream-properties item additionally needs setup info reporting UvcIFrame acquisition.
        /// </summary>
        MenuGroupDefinition DisplayPropertiesGroup_()
        {
            var displayPropertyMenuItems = new List<MenuItemDefinition>();

            if (m_imagePanel.ParentViewPanel != null)
            {
                displayPropertyMenuItems.Add(
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImageContextMenuDisplayProperties"),
                        () =>
                        {
                            m_imagePanel.ShowDisplayAdjustments(true);
                        },
                        false,
                        true));

                if (m_imagePanel.DeviceId != null && m_guiManager.HasCap(AppCaps_t.Admin))
                {
                    // Connection and capabilities are checked on the camera's root device, not on
                    // the camera id itself.
                    var rootId = m_imagePanel.DeviceId.ToRootDeviceGid;
                    IRootInfo device = m_systemCatalog.GetRoot(rootId);
                    if (device != null &&
                        device.IsConnected &&
                        m_permissionsManager.IsAllowed(Privilege.Setup, m_imagePanel.DeviceId))
                    {
                        displayPropertyMenuItems.Add(
                            new MenuItemDefinition(
                                EagleClr.Localization.GetString("ImageContextMenuCameraProperties"),
                                OpenSetupPanel_,
                                false,
                                true));

                        // SetupInfo may be null, so the flag is tested only after that check.
                        if (device.SetupInfo != null && device.SetupInfo.AcquisitionCaps.HasFlag(SetupAcquisitionCaps.UvcIFrame))
                        {
                            displayPropertyMenuItems.Add(new MenuItemDefinition(
                                EagleClr.Localization.GetString("StreamPropertiesPopoutCommandText"),
                                m_imagePanel.ShowStreamProperties,
                                false,
                                true));
                        }
                    }
                }
            }

            return new MenuGroupDefinition(displayPropertyMenuItems.ToArray());
        }

        MenuGroupDefinition OpenInViewGroup_()
        {
            // Unlike most groups, this one does not require a parent view panel; CanOpenNewView
            // alone decides.
            if (m_imagePanel.CanOpenNewView)
            {
                var exportclip = new List<MenuItemDefinition>()
                {
                    new MenuItemDefinition(
                        EagleClr.Localization.GetString("ImagePanelContextMenuOpenInView"),
                        m_imagePanel.OpenInView,
                        false,
                        true)
                };
                return new MenuGroupDefinition(exportclip.ToArray());
            }
            return new MenuGroupDefinition();
        }

        MenuGroupDefinition InfraredLedsGroup_()
        {
            // The infrared item needs a live panel in a view, the ReadAuxPortInfo privilege, and a
            // connected root whose general caps include Infrared.
            if (m_imagePanel?.ParentViewPanel != null && m_imagePanel.IsLive && m_imagePanel.DeviceId != null &&
                m_permissionsManager.IsAllowed(Privilege.ReadAuxPortInfo, m_imagePanel.DeviceId))
            {
                var rootId = m_imagePanel.DeviceId.ToRootDeviceGid;
                var device = m_systemCatalog.GetRoot(rootId);
                if (device != null &&
                    device.IsConnected &&
                    device.SetupInfo != null &&
                    device.SetupInfo.GeneralCaps.HasFlag(SetupGeneralCaps.Infrared))
                {
                    return new MenuGroupDefinition(
                        new MenuItemDefinition(
                            EagleClr.Localization.GetString("ImagePanelContextMenuInfraredLeds"),
                            m_imagePanel.ShowInfraredLedConfig,
                            false,
                            true));
                }
            }
            return new MenuGroupDefinition();
        }

        MenuGroupDefinition QuickExportGroup_()
        {
            // Quick export is offered only while replaying recorded video for a known device.
            if (m_imagePanel.StreamMode == StreamMode.ReplayVideo &&
                m_imagePanel.DeviceId != null)
            {
                var isPasswordProtectedSession = false;

                // Outside the Export application, a password-protected import hides the item
                // entirely rather than disabling it.
                if (m_guiManager.ApplicationType != ApplicationType.Export && m_guiManager.ImportManager.IsPasswordProtected())
                {
                    isPasswordProtectedSession = true;
                }

                if (!isPasswordProtectedSession)
                {
                    // The item is still shown but disabled while a clip creation pop-up, a quick
                    // export pop-up or a bookmark is open. This state is captured when the menu is
                    // built, not when the item is clicked.
                    var quickExportIsEnabled = !m_exportManager.ClipCreationPopUpHasInstance
                        && !m_exportManager.QuickExportPopUpHasInstance
                        && !m_guiManager.BookmarkHasInstance;

                    return new MenuGroupDefinition(
                        new MenuItemDefinition(
                            EagleClr.Localization.GetString("ContextMenuQuickExportWithCameraName") % DeviceOps.GetName(m_imagePanel.DeviceId, m_systemCatalog),
                            () =>
                            {
                                OpenQuickExport_(m_imagePanel.DeviceId);
                            },
                            false,
                            quickExportIsEnabled));
                }
            }
            return new MenuGroupDefinition();
        }

        void OpenQuickExport_(DeviceGid deviceGid)
        {
            // The pop-up is anchored on the view window's focused panel, not on m_imagePanel.
            var menuPanel = m_viewWindow.FocusedPanel;
            var wt = menuPanel.ParentWindowTimeline;
            // The timeline's default selection is captured first and set back with SetSelection
            // after the pop-up call returns. The timeline therefore ends with the selection it had
            // before the call.
            var savedSelection = wt.DefaultSelection.Value;
            m_exportManager.ShowQuickExportPopUp(menuPanel, savedSelection, deviceGid, ExportEntryPoint.VideoMenu);
            wt.SetSelection(savedSelection, true);
        }

        void OpenSetupPanel_()
        {
            // CreateSetupPanel can return null, in which case nothing is added to the view.
            TabPanel setupPanel = m_guiManager.CreateSetupPanel();
            if (setupPanel != null)
            {
                m_viewWindow.AddPanelWithFocus(setupPanel);
            }
        }

        void ZoomFullWide_(DeviceGid device)
        {
            // The PTZ entity is the first entity under the camera's root that has type Ptz and
            // names this camera as its controlling camera; if there is none, no command is sent.
            var ptzGid = m_systemCatalog.GetEntities(device.ToRootDeviceGid)
                                        .Where(entity => entity.EntityType == EntityInfoType.Ptz && ((EntityInfoPtz)entity).ControllingCameraId == device)
                                        .Select(entity => entity.Id)
                                        .FirstOrDefault();
            if (ptzGid == null)
            {
                return;
            }

            var ptzInfo = (EntityInfoPtz)m_systemCatalog.GetEntity(ptzGid);
            var hasRelativeCaps = false;
            var hasFovCaps = false;
            var hasAbsoluteCaps = false;
            // A missing entity leaves all three flags false, so no command is sent.
            if (ptzInfo != null)
            {
                hasRelativeCaps = ptzInfo.Capabilities.HasFlag(PtzCaps.Mechanical);
                hasFovCaps = ptzInfo.Capabilities.HasFlag(PtzCaps.ModifyFovMechanical);
                hasAbsoluteCaps = ptzInfo.Capabilities.HasFlag(PtzCaps.ModifyPosition);
            }

            // Only one command is issued, chosen in order: ModifyPosition uses the absolute
            // command, then Mechanical the relative one, then ModifyFovMechanical the
            // field-of-view one.
            if (hasAbsoluteCaps)
            {
                GuiManagerBase.Instance.DeviceCmdManager.AbsolutePtz(ptzGid, false, false, true, 0, 0, 0, 0, 0, 1.0f);
                return;
            }
            if (hasRelativeCaps)
            {
                GuiManagerBase.Instance.DeviceCmdManager.RelativePtz(ptzGid, 0, 0, -1.0f, 0, 0, 1.0f);
                return;
            }
            if (hasFovCaps)
            {
                GuiManagerBase.Instance.DeviceCmdManager.RelativeFovPtz(ptzGid, -4999.5f, -4999.5f, 5000.5f, 5000.5f);
            }
        }

        bool CanZoomFullWide_(DeviceGid device)
        {
            // This is the same lookup as ZoomFullWide_, and the result is true when any of the
            // three flags it acts on is set.
            var ptzGid = m_systemCatalog.GetEntities(device.ToRootDeviceGid)
                                        .Where(entity => entity.EntityType == EntityInfoType.Ptz && ((EntityInfoPtz)entity).ControllingCameraId == device)
                                        .Select(entity => entity.Id)
                                        .FirstOrDefault();
            if (ptzGid == null)
            {
                return false;
            }

            var ptzInfo = (EntityInfoPtz)m_systemCatalog.GetEntity(ptzGid);
            if (ptzInfo == null)
            {
                return false;
            }
            return ptzInfo.Capabilities.HasFlag(PtzCaps.Mechanical) ||
                   ptzInfo.Capabilities.HasFlag(PtzCaps.ModifyFovMechanical) ||
                   ptzInfo.Capabilities.HasFlag(PtzCaps.ModifyPosition);
        }
    }
}
