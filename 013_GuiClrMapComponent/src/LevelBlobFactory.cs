using GuiClr.App.Blobs;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Factory for creation of the level floorplan data blob.
    /// </summary>
    public class LevelBlobFactory : IBlobItemFactory
    {
        #region IBlobItemFactory Implementation

        /// <summary>
        /// Creates the blob with the given id and data.
        /// </summary>
        /// <param name="id">Blob identifier.</param>
        /// <param name="data">The data inside the blob.</param>
        /// <returns>Created blob.</returns>
        public IBlobCacheItem Create(string id, string data)
        {
            // Each blob this factory creates is a LevelFloorplanDataBlob, and that type splits the
            // id into a file name and a sub folder.
            return new LevelFloorplanDataBlob(id, data);
        }

        #endregion
    }
}
