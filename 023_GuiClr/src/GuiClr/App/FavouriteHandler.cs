/*
 * Callback invoked with one favourite as a SiteObject.
 */
namespace GuiClr.App
{
    public delegate void FavouriteHandler(SiteObject pFavourite);
}
