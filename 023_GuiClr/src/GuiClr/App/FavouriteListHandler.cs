/*
 * Reports favourite changes, with added favourites as SiteObjects and removed ones only by id.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void FavouriteListHandler(
        IEnumerable<SiteObject> pAddedFavourites,
        IEnumerable<Gid> pRemovedFavourites
    );
}
