/*
 * Static query helpers that answer questions about devices by reading a system catalog: names,
 * connection and offline state, icons, analytics capabilities, analytic rule descriptions,
 * appearance and license-plate search camera lists, failover roots, and grouping of multi-head
 * cameras. Nearly every method takes an optional ISystemCatalog and, through GetSystemCatalog_,
 * falls back to GuiManager.Instance.SystemCatalog when it is null. The analytics checks share one
 * pattern. They read LtAnalyticsDevice links that target the device and look at each link's
 * source. A server source counts only when the server is known, connected and carries the
 * capability flag. A root source redirects the device-level check to that root. The only shared
 * state is a static map from root type to image, filled once by the static constructor and only
 * read afterwards.
 */
using EagleCs;
using GuiClr;
using GuiClr.Collections;
using GuiClr.Res;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace GuiClr.App
{
    public static class DeviceOps
    {
        /// <summary>
        /// Root type to large icon; only the five root types set in the static constructor have
        /// entries, so GetImageSource returns null for any other type.
        /// </summary>
        static readonly Dictionary<RootType, ImageSource> ms_rootImageSources = new Dictionary<RootType, ImageSource>();

        /// <summary>
        /// Runs once before the first use of any DeviceOps member, so all five icon resources are
        /// loaded at that point and the map is never written again.
        /// </summary>
        static DeviceOps()
        {
            ms_rootImageSources[RootType.RtCamera] = ResourceLoader.GetImageSource("CameraLarge");
            ms_rootImageSources[RootType.RtSpeaker] = ResourceLoader.GetImageSource("SpeakerLarge");
            ms_rootImageSources[RootType.RtEncoder] = ResourceLoader.GetImageSource("EncoderLarge");
            ms_rootImageSources[RootType.RtDigitalIO] = ResourceLoader.GetImageSource("DigitalIO");
            ms_rootImageSources[RootType.RtPresenceDetector] = ResourceLoader.GetImageSource("PresenceDetectorLarge");
        }

        /// <summary>
        /// Picks an icon name by testing cases in a fixed order. An unknown root keeps the default
        /// bullet icon. A dome form factor gives the dome icon. Otherwise the root's entities are
        /// checked in this order: a PTZ entity controlled by this device, then any fisheye lens,
        /// then more than one camera head on a non-mini form factor. If none of these match, the
        /// bullet default is returned. Because the order is fixed, a multi-head unit that has a
        /// fisheye head reports fisheye, not a head count.
        /// </summary>
        public static string GetCameraIconName(DeviceGid deviceGid, ISystemCatalog systemCatalog)
        {
            string iconName = "ic_camera_bullet";
            IRootInfo rootInfo = systemCatalog.GetRoot(deviceGid);
            if (rootInfo == null)
            {
                return iconName;
            }
            else if (rootInfo.FormFactor == FormFactor.FfDome)
            {
                iconName = "ic_camera_dome";
            }
            else
            {
                // Entities are taken from the root device gid, so every head on the unit is
                // counted even when deviceGid names a single child camera.
                IEnumerable<IEntityInfo> entities = systemCatalog.GetEntities(deviceGid.ToRootDeviceGid);
                // The PTZ entity needs pan/tilt or zoom and must name exactly this deviceGid as
                // its controlling camera; a PTZ entity on the same unit that controls another head
                // does not count.
                if (entities.OfType<IEntityInfoPtz>().Any(ptzInfo => (ptzInfo.Capabilities.HasFlag(PtzCaps.PtzctHasPanTilt) || ptzInfo.Capabilities.HasFlag(PtzCaps.PtzctHasZoom)) && deviceGid == ptzInfo.ControllingCameraId))
                {
                    return "ic_camera_ptz";
                }
                else if (entities.OfType<IEntityInfoCamera>().Any(entity => DeviceTypesOps.LensIsFisheye(entity.LensType)))
                {
                    return "ic_camera_fisheye";
                }
                else if (entities.OfType<IEntityInfoCamera>().Count() > 1 && rootInfo.FormFactor != FormFactor.FfMini)
                {
                    // Any head count above one other than exactly three maps to the four-head
                    // icon, so 2 heads gives "ic_camera_4head" and 3 heads gives
                    // "ic_camera_3head".
                    if (entities.OfType<IEntityInfoCamera>().Count() != 3)
                    {
                        return "ic_camera_4head";
                    }
                    return "ic_camera_3head";
                }
            }

            return iconName;
        }

        /// <summary>
        /// Returns null both for a null device and for a device whose root is not in the catalog.
        /// </summary>
        public static string GetName(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);
            if (device == null)
            {
                return null;
            }
            IRootInfo root = systemCatalog.GetRoot(device);
            return root?.Name;
        }

        /// <summary>
        /// False for a null device or an unknown root; otherwise mirrors the root's IsConnected
        /// flag.
        /// </summary>
        public static bool IsConnected(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);
            if (device == null)
            {
                return false;
            }
            IRootInfo rootInfo = systemCatalog.GetRoot(device);
            return rootInfo != null && rootInfo.IsConnected;
        }

        /// <summary>
        /// A null root counts as offline. Otherwise the root is offline when any one of the listed
        /// connection error flags is set, or when it is inactive, disconnected, failed or not
        /// present. Each flag is tested separately, so a root carrying only error flags not listed
        /// here, and none of the status conditions, is reported online.
        /// </summary>
        public static bool IsRootInfoOffline(IRootInfo rootInfo)
        {
            if (rootInfo == null)
            {
                return true;
            }
            return rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CepConnectionFailure)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CepAuthenticationFailure)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CepLicenseDenied)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CepRealmMismatch)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.ClePinRequired)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.ClePinRequiredIncorrectPin)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CleIpAddressOverLimit)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CepCertExpired)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CepCertNotYetValid)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CepConfirmExpiredCert)
                || rootInfo.ConnectionErrors.HasFlag(ConnectionErrorFlags.CepUsernamePasswordError)
                || !rootInfo.IsActive
                || rootInfo.IsDisconnected
                || rootInfo.IsFailed
                || rootInfo.IsNotPresent;
        }

        /// <summary>
        /// Returns the server that runs analytics for this device, or null. It returns null when
        /// the device is null or already has the Dcap1 capability through HasDeviceAnalyticsCap,
        /// which follows root links and the device's own caps. Otherwise the first server-sourced
        /// link pointing at the device decides the result. The result is also null if that link's
        /// source is not a ServerGid or the catalog has no matching server.
        /// </summary>
        public static IServerInfo FindServerSideAnalyticsSource(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);
            if (device == null || HasDeviceAnalyticsCap(device, SetupAnalyticCaps.Dcap1, systemCatalog))
            {
                return null;
            }

            // The query is deferred, so the Any and FirstOrDefault calls below each evaluate it
            // against the catalog.
            IEnumerable<Link> links = systemCatalog.GetLinksWithTarget(new LinkKey(device, LinkType.LtAnalyticsDevice)).Where(l => l.Source.Type == GidType.GtServer);
            if (links.Any())
            {
                ServerGid serverGid = links.FirstOrDefault().Source as ServerGid;
                if (serverGid == null)
                {
                    return null;
                }
                return systemCatalog.GetServer(serverGid);
            }
            return null;
        }

        /// <summary>
        /// Always resolves against the default catalog, since no catalog argument is passed on.
        /// </summary>
        public static bool IsServerSideAnalyticsEnabled(this DeviceGid device)
        {
            return FindServerSideAnalyticsSource(device) != null;
        }

        /// <summary>
        /// True only when an analytics server is found, that server is connected, and the current
        /// user holds PrivEditAnalytics on that server's id.
        /// </summary>
        public static bool IsServerSideAnalyticsAvailable(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            IServerInfo serverSource = FindServerSideAnalyticsSource(device);
            return serverSource != null && serverSource.IsConnected && GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.PrivEditAnalytics, serverSource.Id);
        }

        /// <summary>
        /// Checks only server-sourced links, but HasAnalyticsCap_ always ends with the device's own
        /// capability check. The result is therefore true when either a connected linked server has
        /// the flag or the device itself has it.
        /// </summary>
        public static bool HasServerAnalyticsCap(this DeviceGid device, SetupAnalyticCaps cap, ISystemCatalog systemCatalog = null)
        {
            return HasAnalyticsCap_(device, cap, new[] { GidType.GtServer }, systemCatalog);
        }

        /// <summary>
        /// Unlike HasServerAnalyticsCap, there is no fallback to the device's own caps. The result
        /// is true only when a server-sourced link leads to a known, connected server whose caps
        /// include the flag.
        /// </summary>
        public static bool HasOnlyServerAnalyticsCap(this DeviceGid device, SetupAnalyticCaps cap, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);

            return systemCatalog.GetLinksWithTarget(new LinkKey(device, LinkType.LtAnalyticsDevice)).Where(link => link.Source.Type == GidType.GtServer).Select(link => systemCatalog.GetServer(link.Source as ServerGid))
                .Any(serverInfo => serverInfo != null && serverInfo.IsConnected && serverInfo.AnalyticCaps.HasFlag(cap));
        }

        /// <summary>
        /// With only GtRoot passed, a root-sourced link replaces the device with that root before
        /// the final device-level check, so the linked root's caps are the ones tested.
        /// </summary>
        public static bool HasDeviceAnalyticsCap(this DeviceGid device, SetupAnalyticCaps cap, ISystemCatalog systemCatalog = null)
        {
            return HasAnalyticsCap_(device, cap, new[] { GidType.GtRoot }, systemCatalog);
        }

        /// <summary>
        /// Tests the root's SetupInfo caps first, then the entity's own nullable AnalyticCaps. The
        /// cast is to the concrete EntityInfoCamera class, so any other IEntityInfoCamera
        /// implementation falls through to false.
        /// </summary>
        public static bool HasOnlyDeviceAnalyticsCap(this DeviceGid device, SetupAnalyticCaps cap, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);
            IRootInfo rootInfo = systemCatalog.GetRoot(device);
            if (rootInfo != null && rootInfo.SetupInfo != null && rootInfo.SetupInfo.AnalyticCaps.HasFlag(cap))
            {
                return true;
            }
            EntityInfoCamera camera;
            if ((camera = systemCatalog.GetEntity(device) as EntityInfoCamera) != null)
            {
                if (camera.AnalyticCaps != null)
                {
                    return camera.AnalyticCaps.Value.HasFlag(cap);
                }
            }
            return false;
        }

        /// <summary>
        /// Servers are tried first in HasAnalyticsCap_, then a root link may redirect the device,
        /// and finally the device-level caps decide. A capable connected server therefore wins even
        /// if the device itself lacks the flag.
        /// </summary>
        public static bool HasAnalyticsCap(this DeviceGid device, SetupAnalyticCaps cap, ISystemCatalog systemCatalog = null)
        {
            return HasAnalyticsCap_(device, cap, new[] { GidType.GtServer, GidType.GtRoot }, systemCatalog);
        }

        /// <summary>
        /// Looks up a rule description by name in a fixed order: descriptions on servers linked as
        /// analytics sources, then the root's setup info, then the camera entity's setup info. The
        /// first match wins. First throws InvalidOperationException when no key matches; each catch
        /// swallows that and lets the search continue at the next source. Null means no source had
        /// the rule.
        /// </summary>
        public static SetupAnalyticRuleDescription? GetRuleDescription(DeviceGid device, string ruleName, ISystemCatalog systemCatalog = null)
        {
            if (device == null)
            {
                return null;
            }
            systemCatalog = GetSystemCatalog_(systemCatalog);
            
            // ToList takes a snapshot of the links before filtering, so the loop does not
            // enumerate the catalog's live collection while calling GetServer.
            foreach (Link l in systemCatalog.GetLinksWithTarget(new LinkKey(device, LinkType.LtAnalyticsDevice)).ToList().Where(link => link.Source.Type == GidType.GtServer))
            {
                IServerInfo serverInfo = systemCatalog.GetServer(l.Source as ServerGid);
                if (serverInfo?.AnalyticRuleDescriptions != null)
                {
                    try
                    {
                        return serverInfo.AnalyticRuleDescriptions.First(ruleDesc => ruleDesc.Key.Equals(ruleName)).Value;
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }

            // Reached only when no linked server had a matching key; a server with null
            // descriptions is skipped rather than ending the search.
            try
            {
                IRootInfo cameraRootInfo = systemCatalog.GetRoot(device);
                if (cameraRootInfo?.SetupInfo?.AnalyticRuleDescriptions != null)
                {
                    return cameraRootInfo.SetupInfo.AnalyticRuleDescriptions.First(ruleDesc => ruleDesc.Key.Equals(ruleName)).Value;
                }
            }
            catch (InvalidOperationException)
            {
            }

            // This step casts to the IEntityInfoCamera interface, so any camera entity
            // implementation is accepted here.
            try
            {
                IEntityInfoCamera entityInfoCamera;
                if ((entityInfoCamera = systemCatalog.GetEntity(device) as IEntityInfoCamera) != null)
                {
                    if (entityInfoCamera.SetupInfo?.AnalyticRuleDescriptions != null)
                    {
                        return entityInfoCamera.SetupInfo.AnalyticRuleDescriptions.First(ruleDesc => ruleDesc.Key.Equals(ruleName)).Value;
                    }
                }
            }
            catch (InvalidOperationException)
            {
            }
            
            return null;
        }

        /// <summary>
        /// Short-circuits on the first listed capability found. Each call rebuilds the link list
        /// and runs the full server, root and device chain of HasAnalyticsCap_, so a device without
        /// any of the flags costs one catalog link query per flag.
        /// </summary>
        public static bool HasAnalyticRuleSupport(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            if (device == null)
            {
                return false;
            }

            return HasAnalyticsCap(device, SetupAnalyticCaps.Dcap12, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap15, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap8, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap13, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap9, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap10, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap7, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap6, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap5, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap16, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap11, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap14, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap33, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap34, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap36, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap38, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap37, systemCatalog) ||
                   HasAnalyticsCap(device, SetupAnalyticCaps.Dcap39, systemCatalog);
        }

        /// <summary>
        /// Same flag set checked through HasServerAnalyticsCap, which despite its name also accepts
        /// the flag on the device itself through the fallback in HasAnalyticsCap_.
        /// </summary>
        public static bool HasServerAnalyticRuleSupport(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            if (device == null)
            {
                return false;
            }

            return HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap12, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap15, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap8, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap13, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap9, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap13, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap9, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap10, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap7, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap6, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap5, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap16, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap11, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap14, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap33, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap34, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap36, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap37, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap38, systemCatalog) ||
                   HasServerAnalyticsCap(device, SetupAnalyticCaps.Dcap39, systemCatalog);
        }

        /// <summary>
        /// Single-flag check through the combined server, root and device chain; a null device is
        /// rejected before any catalog access.
        /// </summary>
        public static bool HasUnusualMotionDetectionSupport(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            if (device == null)
            {
                return false;
            }

            return HasAnalyticsCap(device, SetupAnalyticCaps.Dcap27, systemCatalog);
        }

        /// <summary>
        /// Same shape as HasUnusualMotionDetectionSupport, for a different capability flag.
        /// </summary>
        public static bool HasUnusualActivityDetectionSupport(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            if (device == null)
            {
                return false;
            }

            return HasAnalyticsCap(device, SetupAnalyticCaps.Dcap30, systemCatalog);
        }

        /// <summary>
        /// Looks up links whose source is the server derived from this device, then keeps only
        /// those that target this exact device.
        /// </summary>
        public static IEnumerable<Link> GetAllServerAnalyticLinks(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            return GetSystemCatalog_(systemCatalog).GetLinksWithSource(new LinkKey(device.ToServerGid, LinkType.LtAnalyticsDevice)).Where(l => l.Target == device);
        }

        /// <summary>
        /// Here the device is the link source rather than the target, so this returns the links in
        /// which the device supplies analytics to others.
        /// </summary>
        public static IEnumerable<Link> GetAllDeviceAnalyticLinks(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            return GetSystemCatalog_(systemCatalog).GetLinksWithSource(new LinkKey(device, LinkType.LtAnalyticsDevice));
        }

        /// <summary>
        /// Deferred iterator, so the filters run only when the caller enumerates, against the
        /// catalog state at that time. A root qualifies when it is not disconnected, not in error,
        /// lacks Dcap2, and its device id string does not appear in the text of any target already
        /// linked from this server. Every camera entity of a qualifying root is yielded. The match
        /// is a substring test, so a root whose id string occurs inside another linked target's
        /// text is also excluded.
        /// </summary>
        public static IEnumerable<DeviceGid> GetAllAnalyticsLinkableDevices(this ServerGid server, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);
            IEnumerable<Link> existingLinks = systemCatalog.GetLinksWithSource(new LinkKey(server, LinkType.LtAnalyticsDevice));
            foreach (IRootInfo rootInfo in from root in systemCatalog.GetRoots(server)
                                           where !root.IsDisconnected
                                               && !root.IsError
                                               && !root.SetupInfo.AnalyticCaps.HasFlag(SetupAnalyticCaps.Dcap2)
                                               && !existingLinks.Any(l => l.Target.ToString().Contains(root.Id.DeviceIdString))
                                           select root)
            {
                // Only camera entities are yielded; other entity types on the same root are
                // skipped.
                foreach (DeviceGid entity in from e in systemCatalog.GetEntities(rootInfo.Id) where e.EntityType == EntityInfoType.EtCamera select e.Id)
                {
                    yield return entity;
                }
            }
        }

        /// <summary>
        /// True when either the root's setup info or the concrete EntityInfoCamera's setup info has
        /// the acquisition flag; missing root, entity or setup info each count as not having it.
        /// </summary>
        public static bool HasAcquisitionCap(DeviceGid device, SetupAcquisitionCaps cap, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);
            IRootInfo rootInfo = systemCatalog.GetRoot(device);
            if (rootInfo != null && rootInfo.SetupInfo != null && rootInfo.SetupInfo.AcquisitionCaps.HasFlag(cap))
            {
                return true;
            }
            EntityInfoCamera camera = systemCatalog.GetEntity(device) as EntityInfoCamera;
            return camera != null && camera.SetupInfo != null && camera.SetupInfo.AcquisitionCaps.HasFlag(cap);
        }

        /// <summary>
        /// Loads the target links once. It then walks the requested source types in the order
        /// given. For a server type it returns true at the first connected server that has the
        /// flag. For a root type it swaps in the link's source as the device and stops scanning
        /// that type. Example: types {GtServer, GtRoot}, no capable server and a root link from R;
        /// the final check then tests R's caps instead of the original device's.
        /// </summary>
        private static bool HasAnalyticsCap_(this DeviceGid device, SetupAnalyticCaps cap, IEnumerable<GidType> linkableGidTypes, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);
            List<Link> analyticLinks = systemCatalog.GetLinksWithTarget(new LinkKey(device, LinkType.LtAnalyticsDevice)).ToList();
            if (linkableGidTypes != null)
            {
                foreach (var linkableGidType in linkableGidTypes)
                {
                    foreach (Link analyticsLink in analyticLinks.FindAll(l => l.Source.Type == linkableGidType))
                    {
                        if (analyticsLink != null)
                        {
                            if (linkableGidType == GidType.GtServer)
                            {
                                IServerInfo serverInfo = systemCatalog.GetServer(analyticsLink.Source as ServerGid);
                                if (serverInfo != null && serverInfo.IsConnected && serverInfo.AnalyticCaps.HasFlag(cap))
                                {
                                    return true;
                                }
                            }
                            else if (linkableGidType == GidType.GtRoot)
                            {
                                device = analyticsLink.Source as DeviceGid;
                                // This break leaves only the inner loop; the outer loop still
                                // moves on to any remaining source types.
                                break; // from the foreach loop.
                            }
                        }
                    }
                }
            }

            // Every path that does not return true from a server ends here, so the device's own
            // (or redirected root's) caps are always the last word.
            return HasOnlyDeviceAnalyticsCap(device, cap, systemCatalog);
        }

        /// <summary>
        /// Null for a null device, an unknown root, or a root type with no icon entry; TryGetValue
        /// leaves the out value null in that last case.
        /// </summary>
        public static ImageSource GetImageSource(this DeviceGid device, ISystemCatalog systemCatalog = null)
        {
            if (device == null)
            {
                return null;
            }
            IRootInfo root = GetSystemCatalog_(systemCatalog).GetRoot(device);
            if (root == null)
            {
                return null;
            }
            ms_rootImageSources.TryGetValue(root.RootType, out ImageSource image);
            return image;
        }

        /// <summary>
        /// Keeps only the ids that resolve to an entity in the global catalog. Entities go into a
        /// HashSet, so one entity reached through several ids is returned once. The result is a
        /// deferred projection over that set, and the set does not promise the input order.
        /// </summary>
        public static IEnumerable<DeviceGid> GetFilteredCamerasFromSystemCatalog(ClusterGid id, IEnumerable<DeviceGid> camerasToCheck)
        {
            HashSet<IEntityInfo> entitySet = new HashSet<IEntityInfo>();
            foreach (var cameraId in camerasToCheck)
            {
                var entityInfo = GuiManager.Instance.SystemCatalog.GetEntity(cameraId);

                if (entityInfo != null)
                {
                    entitySet.Add(entityInfo);
                }
            }

            return entitySet.Select(e => e.Id);
        }

        /// <summary>
        /// Single place where the optional catalog argument falls back to the application-wide
        /// catalog.
        /// </summary>
        private static ISystemCatalog GetSystemCatalog_(ISystemCatalog catalog)
        {
            return catalog ?? GuiManager.Instance.SystemCatalog;
        }

        private static IPermissionsManager GetPermissionsManager_(IPermissionsManager permissionsManager)
        {
            return permissionsManager ?? GuiManager.Instance.PermissionsManager;
        }
                
        /// <summary>
        /// Builds the license-plate search camera list. When the device's cluster has no servers,
        /// it takes every catalog camera that supports license-plate search, which also requires
        /// recorded data. Otherwise it combines two sets. The first is the targets of analytics
        /// links from servers that advertise license-plate search, added without recorded-data or
        /// permission checks. The second is the cameras on roots of connected, authenticated
        /// servers that support the search, have recorded data and allow PrivViewSnapshots.
        /// </summary>
        public static List<DeviceGid> GetAvailableFacetSearchCameraList(ISystemCatalog systemCatalog, DeviceGid deviceGid, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
            {
                guiManager = GuiManager.Instance;
            }

            List<DeviceGid> availableCameraList = new List<DeviceGid>();
            List<IServerInfo> servers = systemCatalog.GetServers(deviceGid.ToClusterGid).ToList();
            if (!servers.Any())
            {
                availableCameraList.AddRange(systemCatalog.Entities.OfType<IEntityInfoCamera>().Where(e => CheckCameraSupportsSearchType(e, AppearanceDataTypeFlags.LicensePlate)).Select(e => e.Id));
            }
            else
            {
                foreach (var serverInfo in servers.Where(s => s.SearchDataFlags.HasFlag(AppearanceDataTypeFlags.LicensePlate)))
                {
                    // A target that is not a DeviceGid becomes null through the as-cast; such
                    // entries are dropped at the end.
                    availableCameraList.AddRange(systemCatalog.GetLinksWithSource(new LinkKey(serverInfo.Id, LinkType.LtAnalyticsDevice)).Select(l => l.Target as DeviceGid));
                }
                foreach (var rootInfo in servers.Where(ser => ser.IsConnected && ser.IsAuthenticated).SelectMany(server => systemCatalog.GetRoots(server.Id)))
                {
                    availableCameraList.AddRange(systemCatalog.GetEntities(rootInfo.Id).OfType<IEntityInfoCamera>()
                        .Where(e => CheckCameraSupportsSearchType(e, AppearanceDataTypeFlags.LicensePlate)
                            && e.HasRecordedData
                            && guiManager.PermissionsManager.IsAllowed(Privilege.PrivViewSnapshots, e.Id)
                            ).Select(e => e.Id));
                }
            }
            // Duplicates from the two sources are collapsed first, then nulls from failed casts
            // are removed.
            return availableCameraList.Distinct().Where(item => item != null).ToList();
        }

        /// <summary>
        /// Returns cameras usable for face or iris appearance search. When the cluster has servers,
        /// the work is handed to ServerOps. Without servers, the data store derived from the device
        /// is searched. If that data store is missing, the empty list created below is returned.
        /// </summary>
        public static List<DeviceGid> GetAvailableAppearanceSearchCameraList(this DeviceGid deviceGid, ISystemCatalog systemCatalog = null, IPermissionsManager permissionsManager = null)
        {
            systemCatalog = GetSystemCatalog_(systemCatalog);
            permissionsManager = GetPermissionsManager_(permissionsManager);
#pragma warning disable RECS0040 // Value assigned is not used in any execution path
            // This initial empty list is what the caller receives when there are no servers and no
            // matching data store.
            List<DeviceGid> availableCameraList = new List<DeviceGid>();
#pragma warning restore RECS0040 // Value assigned is not used in any execution path
            List<IServerInfo> servers = systemCatalog.GetServers(deviceGid.ToClusterGid).ToList();
            if (!servers.Any())
            {
                DataStoreInfo dataStore = systemCatalog.GetDataStore(deviceGid.ToDataStoreGid);
                if (dataStore != null)
                {
                    availableCameraList = systemCatalog.GetEntities(dataStore.Id).OfType<EntityInfoCamera>().Where(e => CheckCameraSupportsSearchType(e, AppearanceDataTypeFlags.FaceDescriptor) || CheckCameraSupportsSearchType(e, AppearanceDataTypeFlags.IrisDescriptor)).Select(e => e.Id).ToList();
                }
            }
            else
            {
                return ServerOps.GetAvailableAppearanceSearchCameraList(servers, systemCatalog, permissionsManager).ToList();
            }
            return availableCameraList;
        }

        /// <summary>
        /// Groups the devices by their server gid and looks up each server's version once. It
        /// returns the largest version. Servers missing from the catalog yield null, which Max
        /// skips for reference types. An empty device list, or one whose servers are all unknown,
        /// gives null.
        /// </summary>
        public static EagleCs.Version NewestServerVersion(this IEnumerable<DeviceGid> deviceGids, IGuiManagerBase guiManager = null)
        {
            if (guiManager == null)
            {
                guiManager = GuiManager.Instance;
            }

            EagleCs.Version serverVersion = deviceGids.GroupBy(dev => dev.ToServerGid).Max(deviceGidsByServerGid => guiManager.SystemCatalog.GetServer(deviceGidsByServerGid.Key)?.Version);

            return serverVersion == null ? null : serverVersion;
        }

        /// <summary>
        /// Scans every catalog camera for one whose id equals the device; a device that is not a
        /// camera entity in the catalog returns false.
        /// </summary>
        public static bool SupportsSearchDataType(this DeviceGid device, AppearanceDataTypeFlags searchType, ISystemCatalog systemCatalog = null)
        {
            return GetSystemCatalog_(systemCatalog).Entities.OfType<IEntityInfoCamera>().Where(e => e.Id == device && CheckCameraSupportsSearchType(e, searchType, systemCatalog)).Any();
        }

        /// <summary>
        /// Same scan as SupportsSearchDataType, but applying the live-matching check.
        /// </summary>
        public static bool SupportsLiveMatchingDataType(this DeviceGid device, AppearanceDataTypeFlags searchType, ISystemCatalog systemCatalog = null)
        {
            return GetSystemCatalog_(systemCatalog).Entities.OfType<IEntityInfoCamera>().Where(e => e.Id == device && CheckCameraSupportsLiveMatchingType(e, searchType)).Any();
        }

        /// <summary>
        /// Backend for SupportsSearchDataType, but can also be used (and is used)
        /// in conjunction with your own entity info collection to prevent querying
        /// SystemCatalog.
        /// </summary>
        public static bool CheckCameraSupportsSearchType(IEntityInfo entityInfo, AppearanceDataTypeFlags appearanceDataType, ISystemCatalog systemCatalog = null)
        {
            // Checks run in this order: not a camera gives false, no recorded data gives false,
            // the camera's own search flags are tried, then servers linked as analytics sources. A
            // linked server with the flag makes the camera searchable even when the camera's own
            // flags lack it.
            IEntityInfoCamera camera = entityInfo as IEntityInfoCamera;

            if (camera == null)
                return false;

            if (!camera.HasRecordedData)
                return false;

            if (camera.SearchDataFlags != null)
            {
                if (camera.SearchDataFlags.Value.HasFlag(appearanceDataType))
                    return true;
            }

            systemCatalog = GetSystemCatalog_(systemCatalog);
            // A snapshot of the server-sourced links is taken before each server is looked up; a
            // server missing from the catalog is skipped.
            foreach (Link link in systemCatalog.GetLinksWithTarget(new LinkKey(entityInfo.Id, LinkType.LtAnalyticsDevice)).Where(l => l.Source.Type == GidType.GtServer).ToList())
            {
                IServerInfo serverInfo = systemCatalog.GetServer(link.Source as ServerGid);
                if (serverInfo != null)
                {
                    if (serverInfo.SearchDataFlags.HasFlag(appearanceDataType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Backend for SupportsLiveMatchingDataType, but can also be used (and is used)
        /// in conjunction with your own entity info collection to prevent querying
        /// SystemCatalog.
        /// </summary>
        public static bool CheckCameraSupportsLiveMatchingType(IEntityInfo entityInfo, AppearanceDataTypeFlags appearanceDataType, ISystemCatalog systemCatalog = null)
        {
            // Unlike the search check, there is no recorded-data requirement for live matching.
            if (!(entityInfo is IEntityInfoCamera camera))
            {
                return false;
            }

            if (camera.LiveMatchingDataFlags != null)
            {
                if (camera.LiveMatchingDataFlags.Value.HasFlag(appearanceDataType))
                {
                    return true;
                }
            }

            systemCatalog = GetSystemCatalog_(systemCatalog);
            // Any linked analytics server whose live-matching flags include the type is enough,
            // even if the camera's own flags lack it.
            foreach (Link link in systemCatalog.GetLinksWithTarget(new LinkKey(entityInfo.Id, LinkType.LtAnalyticsDevice)).Where(l => l.Source.Type == GidType.GtServer).ToList())
            {
                if (systemCatalog.GetServer(link.Source as ServerGid) is IServerInfo serverInfo)
                {
                    if (serverInfo.LiveMatchingDataFlags.HasFlag(appearanceDataType))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static bool ServerHasDeviceConnection(ServerGid server, DeviceGid deviceId)
        {
            // if server doesn't exist it cannot have the camera connected
            if (deviceId == null || server == null)
            {
                return false;
            }

            // Only roots that are connected or connectable are considered. Each contributes its
            // universal gid, plus its saved replacement device's universal gid when that has a
            // non-empty id string. The query device is also converted to universal form, so
            // different gid forms of the same device compare equal.
            return GuiManager.Instance.SystemCatalog.GetRoots(server).Where(root => root.IsConnected || root.IsConnectable)
                .SelectMany(root =>
                {
                    List<DeviceGid> devices = new List<DeviceGid>() {
                        root.Id.ToUniversalDeviceGid
                    };
                    if (root.SavedReplacementDeviceId != null && !string.IsNullOrEmpty(root.SavedReplacementDeviceId.DeviceIdString))
                    {
                        devices.Add(root.SavedReplacementDeviceId.ToUniversalDeviceGid);
                    }
                    return devices;
                }).Contains(deviceId.ToUniversalDeviceGid);
        }

        /// <summary>
        /// Returns the servers that could take these devices. A server qualifies when it is
        /// authenticated, connected, not flagged NoDeviceConnection, allows PrivSetupServer on its
        /// cluster, and has none of the devices already connected. An empty device list passes the
        /// last filter for every server. The result is deferred, so each enumeration re-runs the
        /// connection checks against the current catalog.
        /// </summary>
        public static IEnumerable<IServerInfo> GetConnectibleServers(IEnumerable<DeviceGid> devices)
        {
            return GuiManager.Instance.SystemCatalog.Servers.Where(server =>
                    server.IsAuthenticated
                    && server.IsConnected
                    && !server.NoDeviceConnection
                ).Where(server => GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.PrivSetupServer, server.Id.ToClusterGid)
                ).Where(server => devices.All(device => !ServerHasDeviceConnection(server.Id, device))).Distinct();
        }

        /// <summary>
        /// True only for camera or encoder roots that lack Dcap1; any other root type, or a null
        /// root, gives false.
        /// </summary>
        public static bool IsNonAnalyticsCameraOrEncoder(this IRootInfo rootInfo)
        {
            if (rootInfo == null)
            {
                return false;
            }

            if (rootInfo.RootType != RootType.RtCamera && rootInfo.RootType != RootType.RtEncoder)
            {
                return false;
            }

            if (rootInfo.SetupInfo.AnalyticCaps.HasFlag(SetupAnalyticCaps.Dcap1))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when any analytics link targeting the entity has a root as its source;
        /// server-sourced links alone do not count.
        /// </summary>
        public static bool IsLinkedToRialto(this IEntityInfo entityInfo, ISystemCatalog systemCatalog = null)
        {
            if (entityInfo == null)
            {
                return false;
            }
            systemCatalog = GetSystemCatalog_(systemCatalog);
            IEnumerable<Link> analyticLinks = systemCatalog.GetLinksWithTarget(new LinkKey(entityInfo.Id, LinkType.LtAnalyticsDevice)).ToList();
            if (analyticLinks.Any(l => l.Source.Type == GidType.GtRoot))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the device's analytics server is a different server from the one derived from
        /// the device's own gid. Example: device on server A, analytics link from server B gives
        /// true; a link from A gives false. No analytics server gives false.
        /// </summary>
        public static bool HasRemoteServerSideAnalytics(DeviceGid deviceId, ISystemCatalog systemCatalog = null)
        {
            if (deviceId == null)
            {
                return false;
            }

            systemCatalog = GetSystemCatalog_(systemCatalog);

            IServerInfo analyticsServer = FindServerSideAnalyticsSource(deviceId, systemCatalog);

            if (analyticsServer == null)
            {
                return false;
            }

            return analyticsServer.Id != deviceId.ToServerGid;
        }

        /// <summary>
        /// Resolves the root of the device's root gid and delegates to the IRootInfo overload.
        /// </summary>
        public static bool FindConnectedFailoverDevice(DeviceGid deviceGid, out DeviceGid connectedFailoverDeviceGid, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
            return FindConnectedFailoverDevice(systemCatalog.GetRoot(deviceGid.ToRootDeviceGid), out connectedFailoverDeviceGid, systemCatalog);
        }

        /// <summary>
        /// The out value is always set, and stays null whenever false is returned. A missing root
        /// or a root that is itself connected needs no failover, so false is returned. Otherwise
        /// every catalog root with the same device id string and FailoverLevel above zero is tried
        /// in ascending level order, and the first connected one wins. Example: levels 1 (down) and
        /// 2 (up) give the level 2 root's id.
        /// </summary>
        public static bool FindConnectedFailoverDevice(IRootInfo rootInfo, out DeviceGid connectedFailoverDeviceGid, ISystemCatalog systemCatalog = null)
        {
            systemCatalog = systemCatalog ?? GuiManager.Instance.SystemCatalog;
            connectedFailoverDeviceGid = null;

            if (rootInfo == null || rootInfo.IsConnected)
            {
                return false;
            }

            foreach (IRootInfo rootInfoItem in from item in systemCatalog.Roots where item.Id.DeviceIdString.Equals(rootInfo.Id.DeviceIdString) && item.FailoverLevel > 0 orderby item.FailoverLevel select item)
            {
                if (rootInfoItem.IsConnected)
                {
                    connectedFailoverDeviceGid = rootInfoItem.Id;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// For an encoder only the entity at exactly this gid is returned, and only if it is a
        /// camera. Any other root type returns every camera entity on the device's root.
        /// </summary>
        public static IList<IEntityInfoCamera> LoadCamerasFromDeviceId_(DeviceGid deviceGid)
        {
            List<IEntityInfoCamera> cameraList = new List<IEntityInfoCamera>();
            //If the device is an encoder, it could have multiple entities associated.
            if (GuiManager.Instance.SystemCatalog.GetRoot(deviceGid).RootType == RootType.RtEncoder)
            {
                if (GuiManager.Instance.SystemCatalog.GetEntity(deviceGid) is IEntityInfoCamera camera)
                {
                    cameraList.Add(camera);
                }
            }
            else
            {
                cameraList = GuiManager.Instance.SystemCatalog.GetEntities(deviceGid.ToRootDeviceGid).OfType<IEntityInfoCamera>().ToList();
            }

            return cameraList;
        }


		//this method is used to extract a non-brokenization list of cameras, as it removes multiple cameras from a multi-head system
		public static List<IEntityInfo> RemoveMultipleHeadsFromMultiHeads(IEnumerable<IEntityInfo> devices)
		{
			var listOfEntityByRootInfo = devices.GroupBy(camera => GuiManager.Instance.SystemCatalog.GetRoot(camera.Id)).ToList();
            var cleanList = devices.ToList();

            // Groups come from catalog root lookups. For a non-encoder root with several heads in
            // the input, every element after the group's first is removed. Example: A1, A2, A3 on
            // root A leave only A1, while all heads of an encoder stay.
            foreach (var groupItem in listOfEntityByRootInfo.Where(item => item.Count() > 1))
            {
                if (groupItem.Key.RootType != RootType.RtEncoder)
                {
                    //remove all cameras except first one
                    for (int i = 1; i < groupItem.Count(); i++)
                    {
                        cleanList.Remove(groupItem.ElementAt(i));
                    }
                }
            }

            return cleanList;
		}


        /// <summary>
        /// Wraps every entity for the map. For each non-encoder root with more than one entity in
        /// the input, all wrappers on that root are replaced by one wrapper carrying the root's id
        /// and name, with the first of its entities attached. Example: heads A1, A2 on root A
        /// become one wrapper for A, appended at the end of the list.
        /// </summary>
        public static List<MapEntityWrapper> LoadMapEntitiesFromDevices(IEnumerable<IEntityInfo> devices)
        {
            var listOfEntityByRootInfo = devices.GroupBy(camera => GuiManager.Instance.SystemCatalog.GetRoot(camera.Id)).ToList();
            var mapItems = devices.Select(item => new MapEntityWrapper(item.Id, item.Name, item)).ToList();

            foreach (var groupItem in listOfEntityByRootInfo.Where(item => item.Count() > 1))
            {
                IRootInfo root = groupItem.Key;
                
                if (root.RootType != RootType.RtEncoder)
                {
                    //remove all non-rootinfo items.
                    for (int i = 0; i < groupItem.Count(); i++)
                    {
                        // Roots are compared with == on the interface type, which is reference
                        // equality, so only wrappers whose root lookup returns the same object as
                        // the group key are removed.
                        mapItems.RemoveAll(item => GuiManager.Instance.SystemCatalog.GetRoot(item.DeviceGid) == root);
                    }
                    //add the root group back in
                    mapItems.Add(new MapEntityWrapper(root.Id, root.Name, groupItem.ElementAt(0)));
                }
            }
            return mapItems;
        }

        // returns true if parameter 'deviceGid' equals 'geoLocatedEntity' gid. If 'geoLocatedEntity' is a
        // MultiHead it will return true if if 'deviceGid' equals the MultiHead's gid or one of the MultiHead's
        // listed child IDs.
        public static bool DoesDeviceGidMatchGeoLocatedEntity(DeviceGid deviceGid, IGeoLocatedEntity geoLocatedEntity)
        {
            // For a multi-head, either the multi-head's own gid or any listed child id counts as a
            // match; any other entity matches only on its own gid.
            if (geoLocatedEntity is IGeoLocatedMultiHead multiHead)
            {
                return deviceGid == multiHead.Gid || multiHead.ChildIds.Contains(deviceGid);
            }
            else
            {
                return deviceGid == geoLocatedEntity.Gid;
            }
        }

        /// <summary>
        /// True only when the gid is not itself a root and its root has more than one camera
        /// entity, so a root gid of a multi-head unit returns false.
        /// </summary>
        public static bool IsMultiHead(this DeviceGid deviceGid, ISystemCatalog systemCatalog)
        {
            IRootInfo rootInfo = systemCatalog.GetRoot(deviceGid);
            IEnumerable<IEntityInfo> entities = systemCatalog.GetEntities(rootInfo.Id).Where(e => e.EntityType == EntityInfoType.EtCamera);
            if (!deviceGid.IsRoot && entities.Count() > 1)
            {
                return true;
            }
            return false;
        }
    }
}
