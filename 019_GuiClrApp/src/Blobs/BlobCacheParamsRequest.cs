/*
 * Immutable value pairing an id with a folder name, both fixed once by the constructor.
 */
namespace GuiClr.App.Blobs
{
    public struct BlobCacheParamsRequest
    {
        public BlobCacheParamsRequest(string id, string folderName)
        {
            Id = id;
            FolderName = folderName;
        }

        public string Id { get; }

        public string FolderName { get; }
    }
}
