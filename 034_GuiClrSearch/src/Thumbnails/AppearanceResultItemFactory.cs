/*
 * Creates appearance result items. The result is cast with as to SearchResultAppearance, so a
 * result of any other type reaches the item as null, along with the facade, requestor and cached
 * image.
 */
using System.Windows.Media;

namespace GuiClr.Search.Thumbnails
{
  public class AppearanceResultItemFactory : IResultItemsFactory
  {
    #region Implementation of IResultItemsFactory

    public IBaseResultItem CreateResultItem( ISearchFacade facade, 
                                             ISearchResult searchResult, 
                                             ISearchImageRequestor imageRequestor,
                                             ImageSource cachedImage )
    {
      return new AppearanceResultItem( facade, searchResult as SearchResultAppearance, imageRequestor, cachedImage );
    }

    #endregion
  }
}
