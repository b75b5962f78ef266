/*
 * A cached entry: an id, string data, a subfolder name and a validity flag.
 */
namespace GuiClr.App.Blobs
{
  public interface IBlobCacheItem
  {
    string Id { get; }
    string Data { get; }
    string SubFolderName { get; }

    bool IsValid { get; }
  }
}
