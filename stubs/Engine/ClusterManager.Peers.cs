// Stand-in for the native client engine's local peer info behind GuiClr.App.ClusterManager (the
// engine is a host program that is not rebuilt here; see README). The engine kept the servers the
// client had found by address, so that their sites were known again after a restart. The stand-in
// keeps in memory each address at which AddServer found a site (host, port, and whether the other
// servers of its cluster were asked for: bDiscoverServerPeers); SaveLocalPeerInfo (019
// FindServerForm, 018 SiteNetworkingSetupPanel) writes them to LocalPeerInfo.json in the user's
// data folder (EagleClr.FileSystem.UserAppPath); at start (GuiManagerBase.Initialize) they are
// added again through AddServer, so the catalog has their clusters before any login.
using System.Collections.Generic;
using System.IO;
using System.Net;
using EagleClr;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private readonly List<JObject> m_localPeers = new List<JObject>();

        /// <summary>
        /// Writes the addresses sites were found at in this run, with those added again at start.
        /// </summary>
        public virtual void SaveLocalPeerInfo()
        {
            lock (m_localPeers)
            {
                File.WriteAllText(LocalPeerInfoFile_, new JArray(m_localPeers).ToString());
            }
        }

        /// <summary>
        /// Adds again the servers of the peer file, as they were added before it was saved.
        /// </summary>
        internal void AddLocalPeers_()
        {
            if (!File.Exists(LocalPeerInfoFile_))
                return;
            foreach (JToken peer in JArray.Parse(File.ReadAllText(LocalPeerInfoFile_)))
                AddServer(new DnsEndPoint((string)peer["host"], (int)peer["port"]), (bool)peer["discoverServerPeers"], null);
        }

        /// <summary>
        /// Keeps an address a site was found at, in place of an earlier one at the same host and port.
        /// </summary>
        private void KeepLocalPeer_(DnsEndPoint endPoint, bool bDiscoverServerPeers)
        {
            lock (m_localPeers)
            {
                m_localPeers.RemoveAll(p => SameHost_((string)p["host"], endPoint.Host) && (int)p["port"] == endPoint.Port);
                m_localPeers.Add(new JObject { ["host"] = endPoint.Host, ["port"] = endPoint.Port, ["discoverServerPeers"] = bDiscoverServerPeers });
            }
        }

        private static string LocalPeerInfoFile_ => Path.Combine(FileSystem.UserAppPath, "LocalPeerInfo.json");
    }
}
