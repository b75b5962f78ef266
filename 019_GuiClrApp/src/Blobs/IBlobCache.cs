/*
 * Looks up items asynchronously, building them through the given factory, adds them
 * asynchronously, and removes them synchronously with a bool result.
 */
using System.Threading.Tasks;

namespace GuiClr.App.Blobs
{
  public interface IBlobCache
  {
    Task<IBlobCacheItem> GetBlobFromCache(BlobCacheParamsRequest blobEntryInfo, IBlobItemFactory blobItemFactory);

    Task AddBlobToCache(IBlobCacheItem file);

    bool RemoveBlobFromCache(BlobCacheParamsRequest blobEntryInfo);
  }
}
