using System;
using System.IO;
using GuiClr.App.Blobs;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Blob containing floormap "floorplan" data as well as further meta-data for automatic cache interaction.
    /// </summary>
    public class LevelFloorplanDataBlob : IBlobCacheItem
    {
        /// <summary>
        /// Blob container for the map level / floormap's floormap.
        /// </summary>
        /// <param name="id">Blob ID.</param>
        /// <param name="data">The data for the blob to represent.</param>
        public LevelFloorplanDataBlob(string id, string data)
        {
            Data = data;
            try
            {
                // For "Gid/FloorPlan" this gives Id "FloorPlan" and SubFolderName "GeoMaps/Gid". A
                // bare Gid gives SubFolderName "GeoMaps/".
                var folderName = Path.GetDirectoryName(id);
                Id = Path.GetFileName(id);
                SubFolderName = "GeoMaps/" + folderName;
            }
            catch (ArgumentException)
            {
                Id = id;
                SubFolderName = "GeoMaps";
            }
        }

        /// <summary>
        /// Unique blob ID.
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// Blob's data.
        /// </summary>
        public string Data { get; }

        /// <summary>
        /// Name of sub folder in which to save to cache.
        /// </summary>
        public string SubFolderName { get; }

        /// <summary>
        /// Validity of blob.
        /// </summary>
        public bool IsValid
        {
            // An empty Data value marks the blob invalid, so cached empty content is treated as
            // absent and has no hash sent.
            get { return !string.IsNullOrEmpty(Id) && !string.IsNullOrEmpty(Data) && !string.IsNullOrEmpty(SubFolderName); }
        }
    }
}
