using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using EagleClr;
using GuiClr.App;

namespace GuiClr.Maps
{
    /// <summary>
    /// The managed half of a site map: its name and floor-plan image as the map view, the map editor
    /// and the image export read them. The map's content lives in the client engine's map directory
    /// (MapDirectory); Load reads it from there and Save writes it back.
    /// </summary>
    public partial class Map
    {
        private string m_name;
        private byte[] m_imageData;
        private List<PlacedObject> m_objects = new List<PlacedObject>();

        /// <summary>
        /// What stands on the map: a camera, a linked map or a door, where (fractions of the image) and
        /// under which label.
        /// </summary>
        public sealed class PlacedObject
        {
            public PlacedObject(Gid id, float x, float y, string label)
            {
                Id = id;
                X = x;
                Y = y;
                Label = label;
            }

            public Gid Id { get; }
            public float X { get; }
            public float Y { get; }
            public string Label { get; }
        }

        public IReadOnlyList<PlacedObject> Objects => m_objects;

        /// <summary>
        /// The map view hands its objects over after each edit, so Save stores them.
        /// </summary>
        public void SetObjects(IEnumerable<PlacedObject> objects)
        {
            m_objects = objects.ToList();
        }

        public Map(MapGid mapId)
        {
            m_mapId = mapId;
        }

        /// <summary>
        /// The image as a fresh read-only stream each call; null while the map has none.
        /// </summary>
        public Stream ImageData => m_imageData == null ? null : new MemoryStream(m_imageData, false);

        /// <summary>
        /// Starts reading the map from the directory and returns while it IsLoading; MapLoaded
        /// reports the end later, on the caller's context (a pool thread when it has none), as
        /// the engine's load did: callers subscribe, call Load, then keep the map the handler reads
        /// (005 MapEditorTabPanel). A map the directory does not hold reports Error.NotFound and
        /// keeps no image.
        /// </summary>
        public void Load(MapGid mapId, bool bReadOnly)
        {
            m_mapId = mapId;
            m_bIsLoading = true;
            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            context.Post(_ =>
            {
                string name;
                List<PlacedObject> objects;
                bool found = MapDirectory.TryGet(mapId, out name, out m_imageData, out objects);
                if (found)
                {
                    m_name = name;
                    m_objects = objects;
                }
                m_bIsLoading = false;
                m_eMapLoaded?.Invoke(found ? Error.Success : Error.NotFound);
            }, null);
        }

        /// <summary>
        /// Takes the image from a file; MapChanged tells the views to reload it.
        /// </summary>
        public void SetImage(string filename)
        {
            m_imageData = File.ReadAllBytes(filename);
            m_eMapChanged?.Invoke(Error.Success);
        }

        public void Save()
        {
            m_bIsSaving = true;
            MapDirectory.Put(m_mapId, m_name, m_imageData, m_objects);
            m_bIsSaving = false;
            m_eMapSaved?.Invoke(Error.Success);
        }

        /// <summary>
        /// Removes the map from the directory; a map the directory does not hold reports
        /// Error.NotFound.
        /// </summary>
        public static Error Delete(MapGid mapId)
        {
            return MapDirectory.Remove(mapId) ? Error.Success : Error.NotFound;
        }

        public Map Clone()
        {
            return new Map(m_mapId) { m_name = m_name, m_imageData = m_imageData, m_objects = m_objects.ToList() };
        }

        private void Destruct_()
        {
        }
    }
}
