/*
 * Builds a cache item from an id and data; IBlobCache lookups take it as a parameter.
 */
namespace GuiClr.App.Blobs
{
  public interface IBlobItemFactory
  {
    IBlobCacheItem Create(string id, string data);
  }
}
