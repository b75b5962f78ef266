// Stand-in for the native client engine's server capabilities behind GuiClr.App.ServerInfo.Caps
// (the engine is a host program that is not rebuilt here; see README): the engine filled each
// server's capability bits from what the server reported. The stand-in sets the ServerCap names
// listed in the server's "caps" in the site file (stubs/Server/site.json); a server without the
// list has none. A server re-reported at a login or logout keeps the caps it came with.
using System;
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
            return this;
        }

        internal ServerInfo WithCaps_(ServerInfo server)
        {
            m_caps = new ServerCaps(server.Caps);
            return this;
        }
    }
}
