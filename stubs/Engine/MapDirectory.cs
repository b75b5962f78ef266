// Stand-in for the native client engine's map directory, the host behind 020's MapNativeImpl (the
// engine is a host program that is not rebuilt here; see README). The engine kept each site map's
// name, floor-plan image and placed objects and stored the map on save; this stand-in keeps them in memory for the
// session, so a map saved by the editor opens again in a map view until the client exits; a saved
// map joins its site's map list (ClusterManager.Maps.cs). A map of the site file that was not saved
// here is read from the file, with no placed objects (ClusterManager.SiteMap_).
using System.Collections.Generic;
using GuiClr.App;

namespace GuiClr.Maps
{
    internal static class MapDirectory
    {
        private sealed class Entry
        {
            public string Name;
            public byte[] Image;
            public List<Map.PlacedObject> Objects;
        }

        private static readonly Dictionary<string, Entry> s_maps = new Dictionary<string, Entry>();

        public static bool TryGet(MapGid mapId, out string name, out byte[] image, out List<Map.PlacedObject> objects)
        {
            lock (s_maps)
            {
                Entry entry;
                bool found = s_maps.TryGetValue(mapId.GidAsString, out entry);
                name = found ? entry.Name : null;
                image = found ? entry.Image : null;
                objects = found ? new List<Map.PlacedObject>(entry.Objects) : new List<Map.PlacedObject>();
                return found || ClusterManager.SiteMap_(mapId, out name, out image);
            }
        }

        public static void Put(MapGid mapId, string name, byte[] image, IEnumerable<Map.PlacedObject> objects)
        {
            lock (s_maps)
                s_maps[mapId.GidAsString] = new Entry { Name = name, Image = image, Objects = new List<Map.PlacedObject>(objects) };
            ClusterManager.OnMapSaved_(mapId, name);
        }

        /// <summary>
        /// Drops the map and takes it out of its site's map list and the catalog; false when
        /// neither held it.
        /// </summary>
        public static bool Remove(MapGid mapId)
        {
            bool removed;
            lock (s_maps)
                removed = s_maps.Remove(mapId.GidAsString);
            return ClusterManager.OnMapRemoved_(mapId) || removed;
        }
    }
}

partial class Module1
{
    /// <summary>
    /// Runs a remover the engine handed out, which detaches a native callback (020's
    /// MapNativeOwner). This stand-in attaches no native callbacks, so there is nothing to detach.
    /// </summary>
    internal static unsafe void InvokeRemover(Eagle.Fn.Detail.FnRemover* remover)
    {
    }
}
