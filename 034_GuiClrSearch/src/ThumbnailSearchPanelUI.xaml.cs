/*
 * Code-behind that passes search button clicks and result-list resizes to the ThumbnailSearchPanel
 * set as DataContext.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
  public partial class ThumbnailSearchPanelUI : UserControl
  {
    public ThumbnailSearchPanelUI()
    {
      InitializeComponent();
    }

    private void OnSearchClick_( object sender, RoutedEventArgs e )
    {
      var dataContext = (ThumbnailSearchPanel) DataContext;
      if( dataContext != null )
        dataContext.Search();
    }

    /// <summary>
    /// The panel fits as many thumbnails as the result list's size holds.
    /// </summary>
    private void OnResultsSizeChanged_( object sender, SizeChangedEventArgs e )
    {
      var dataContext = (ThumbnailSearchPanel) DataContext;
      if( dataContext != null )
      {
        // The sizes are only stored; they take effect when the next search works out how many
        // thumbnails fit.
        dataContext.ListViewWidth = e.NewSize.Width;
        dataContext.ListViewHeight = e.NewSize.Height;
      }
    }
  }
}
