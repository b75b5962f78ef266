// Stand-in for the native client engine's server records (the engine is a host program that is not
// rebuilt here; see README): whether a server's backup (archive) service is enabled, which the engine
// read from the server's settings. Here it is the server's "backupEnabled" in the site file
// (stubs/Server/site.json), absent meaning not enabled; 018's archive task asks it of the servers.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ClusterManager
    {
        private static void ReadBackupEnabled_(JObject site, IEnumerable<ServerInfo> servers)
        {
            foreach (ServerInfo server in servers)
            {
                server.SetBackupEnabled_((bool?)SiteServer_(site, server)?["backupEnabled"] ?? false);
            }
        }
    }

    public partial class ServerInfo
    {
        internal void SetBackupEnabled_(bool bIsBackupEnabled)
        {
            m_bIsBackupEnabled = bIsBackupEnabled;
        }
    }
}
