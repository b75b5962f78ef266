// Stand-in for the native client engine's server capabilities behind GuiClr.App.ServerInfo.Caps
// (the engine is a host program that is not rebuilt here; see README): the engine filled each
// server's capability bits from what the server reported. The stand-in sets the ServerCap names
// listed in the server's "caps" in the site file (stubs/Server/site.json); a server without the
// list has none, its version is the "version" (major.minor.cycle.release) and its help files the
// "helpFiles" ({ "application" (an ApplicationType name), "locales", "version" } each). A server
// re-reported at a login or logout keeps the caps, version and help files it came with.
using System;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace GuiClr.App
{
    public partial class ServerInfo
    {
        /// <summary>
        /// Sets the caps the site file lists for the server; a name that is no ServerCap throws.
        /// </summary>
        internal ServerInfo WithCaps_(JToken server)
        {
            foreach (JToken cap in server["caps"] ?? new JArray())
            {
                m_caps[(ServerCap)Enum.Parse(typeof(ServerCap), (string)cap)] = true;
            }
            m_version = Version_(server["version"]);
            foreach (JToken help in server["helpFiles"] ?? new JArray())
            {
                m_helpFileInfos.Add(new HelpFileInfo(help["locales"].Select(l => (string)l).ToList(), (ApplicationType)Enum.Parse(typeof(ApplicationType), (string)help["application"]),
                    Version_(help["version"])));
            }
            return this;
        }

        internal ServerInfo WithCaps_(ServerInfo server)
        {
            m_caps = new ServerCaps(server.Caps);
            m_helpFileInfos = server.m_helpFileInfos;
            m_version = server.m_version;
            return this;
        }

        private static EagleCs.Version Version_(JToken text)
        {
            var version = System.Version.Parse((string)text);
            return new EagleCs.Version((uint)version.Major, (uint)version.Minor, (uint)version.Build, (uint)version.Revision, 0);
        }
    }
}
