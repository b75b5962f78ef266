/*
 * Wraps an id and string data as a blob cache item filed under the fixed GeoMaps subfolder.
 * Because the constructor always sets the subfolder, IsValid in practice depends only on id and
 * data being non-empty.
 */
using GuiClr.App.Blobs;

namespace GuiClr.MapComponent
{
    public class LevelGeoJsonBlob : IBlobCacheItem
    {
        public LevelGeoJsonBlob(string id, string data)
        {
            Id = id;
            Data = data;
            SubFolderName = "GeoMaps";
        }

        #region IBlobCacheItem Members

        public string Id { get; }
        public string Data { get; }
        public string SubFolderName { get; }
        public bool IsValid
        {
            get
            {
                return !string.IsNullOrEmpty(Id) &&
                    !string.IsNullOrEmpty(Data) &&
                    !string.IsNullOrEmpty(SubFolderName);
            }
        }
        #endregion
    }
}
