 
/*
 * Wraps a single image panel alert so it can be kept as an item.
 */
namespace GuiClr.ImagePanel
{
  internal class AlertItem
  {
    public ImagePanelAlert    pAlert;
    public AlertItem( ImagePanelAlert pAlert_)
    {
      pAlert = pAlert_;
    }
  }
}
