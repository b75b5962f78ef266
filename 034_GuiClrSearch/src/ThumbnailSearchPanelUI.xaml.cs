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
      // The panel sets this DataContext when it is built; a null DataContext makes the click do
      // nothing.
      var dataContext = (ThumbnailSearchPanel) DataContext;
      if( dataContext != null )
        dataContext.Search();
    }
  }
}
