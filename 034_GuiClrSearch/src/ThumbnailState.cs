/*
 * Whether a thumbnail is still loading or has loaded.
 */
namespace GuiClr.Search
{
    public enum ThumbnailState
    {
        Loading,
        Loaded
    }
}
