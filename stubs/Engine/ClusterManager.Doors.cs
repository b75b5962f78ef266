// Stand-in for the native client engine's access-control sync behind the SystemCatalog's
// access-control root and entity stores and its link cache (the engine is a host program that is
// not rebuilt here; see README). The engine reported each logged-in site's access-control systems
// (roots) with their connection state, their doors, the links from a door to the cameras that see
// it, and what each server could do with them. The stand-in reads them from the site file
// (stubs/Server/site.json): each entry of "doors" is a door ({ "id", "name" }) of its "controller"
// ({ "id", "name" }, the root: its id has no entity part, the last eight bytes zero, as
// AccessControlGid.IsRoot reads it), linked to the site's "cameras" listed; a server's
// "accessControlCaps" lists its AccessControlCaps names (absent: none). A login to the cluster
// brings the roots in as connected, the doors under them and the links; a logout takes them out.
// A door comes in closed; granting access to it (AccessControlManager) reports it open.
using System;
using System.Collections.Generic;
using System.Linq;
using EagleClr;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private readonly Dictionary<ClusterGid, List<Link>> m_doorLinks = new Dictionary<ClusterGid, List<Link>>();

        private void ReportDoors_(ClusterGid clusterGid, JObject site, IEnumerable<ServerInfo> servers, bool bIsLoggedIn)
        {
            foreach (ServerInfo server in servers)
            {
                server.SetAccessControlCaps_((SiteServer_(site, server)?["accessControlCaps"] ?? new JArray()).Aggregate((AccessControlCaps)0, (caps, cap) => caps | (AccessControlCaps)Enum.Parse(typeof(AccessControlCaps), (string)cap)));
            }

            var roots = new Dictionary<Guid, IAccessControlRootStatus>();
            var doors = new List<IAccessControlEntityStatus>();
            var links = new List<Link>();
            foreach (JToken door in site["doors"] ?? new JArray())
            {
                Guid rootId = (Guid)door["controller"]["id"];
                IAccessControlRootStatus root;
                if (!roots.TryGetValue(rootId, out root))
                    roots[rootId] = root = AccessControlRootStatus.Connected_(new AccessControlGid(new Uuid(rootId), clusterGid, null), (string)door["controller"]["name"]);
                var doorGid = new AccessControlGid(new Uuid((Guid)door["id"]), clusterGid, root.Id);
                doors.Add(new AccessControlEntityStatusDoor(doorGid, (string)door["name"], DoorState_t.closed));
                foreach (JToken camera in door["cameras"] ?? new JArray())
                    links.Add(new Link(LinkGid.Generate(clusterGid), doorGid, CameraGid_(site, (Guid)camera), LinkType.AccessControlDoor));
            }

            List<Link> reported;
            lock (m_doorLinks)
            {
                if (m_doorLinks.TryGetValue(clusterGid, out reported))
                    m_doorLinks.Remove(clusterGid);
                if (bIsLoggedIn)
                    m_doorLinks[clusterGid] = links;
            }
            // The doors' and roots' ids are their uuids, so those of an earlier login are removed by
            // the ids made now; links are removed by the ids they were reported with.
            Catalog_.ReportDoors_(bIsLoggedIn ? roots.Values : null, bIsLoggedIn ? doors : null, bIsLoggedIn ? links : null,
                bIsLoggedIn ? null : roots.Values.Select(r => r.Id).ToList(), bIsLoggedIn ? null : doors.Select(d => d.Id).ToList(),
                reported?.Select(l => l.Id).ToList());
        }
    }

    public partial class SystemCatalog
    {
        /// <summary>
        /// Reports access-control roots, doors and links to their stores as the engine's batches:
        /// new ones as added, known ones as updated, and the removed ids (roots last in, first out).
        /// </summary>
        internal void ReportDoors_(IEnumerable<IAccessControlRootStatus> roots, IEnumerable<IAccessControlEntityStatus> entities, IEnumerable<Link> links,
            List<AccessControlGid> removedRoots, List<AccessControlGid> removedEntities, List<LinkGid> removedLinks)
        {
            Report_(m_links.Notify.Invoke, links ?? new Link[0], l => GetLink(l.Id) != null, removedLinks ?? new List<LinkGid>());
            if (roots != null)
                Report_(m_accessControlRootStatuses.Notify.Invoke, roots, r => m_accessControlRootStatuses.Get(r.Id) != null, new List<AccessControlGid>());
            Report_(m_accessControlEntityStatuses.Notify.Invoke, entities ?? new IAccessControlEntityStatus[0], e => GetAccessControlEntityStatus(e.Id) != null, removedEntities ?? new List<AccessControlGid>());
            if (removedRoots != null)
                Report_(m_accessControlRootStatuses.Notify.Invoke, new IAccessControlRootStatus[0], r => true, removedRoots);
        }
    }

    public partial class ServerInfo
    {
        internal void SetAccessControlCaps_(AccessControlCaps accessControlCaps)
        {
            m_accessControlCaps = accessControlCaps;
        }
    }

    public partial class AccessControlRootStatus
    {
        /// <summary>
        /// A root of the site file, connected while its site is logged in.
        /// </summary>
        internal static AccessControlRootStatus Connected_(AccessControlGid id, string name)
        {
            return new AccessControlRootStatus { m_gid = id, m_name = name, m_connectionState = ConnectionState.Connected };
        }
    }

    public partial class AccessControlEntityStatusDoor
    {
        /// <summary>
        /// A door of the site file, enabled, directly under its root (no panel), in the state given.
        /// </summary>
        internal AccessControlEntityStatusDoor(AccessControlGid id, string name, DoorState_t doorState) : base(id, name, AccessControlEntityStatusType.door, true)
        {
            m_doorState = doorState;
        }
    }
}
