/*
 * Badge profile result item that only hands its cached image to BaseResultItem.
 */
using System.Windows.Media;

namespace GuiClr.Search.Thumbnails
{
  public class BadgeProfileResultItem : BaseResultItem
  {
    #region Constructor

    public BadgeProfileResultItem( ImageSource cachedImage ) 
      : base( cachedImage )
    {}

    #endregion Constructor
  }
}
