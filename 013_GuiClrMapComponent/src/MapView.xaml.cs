/*
 * Code-behind for the map view: once loaded, it hands the embedded CefSharp browser to the
 * MapViewModel set as DataContext, and it stops F5 presses.
 */
using System.Windows;
using System.Windows.Input;
// ReSharper disable once ClassNeverInstantiated.Global

namespace GuiClr.MapComponent {
/// <summary>
///     Interaction logic for MapView.xaml
/// </summary>
public partial class MapView {
    public MapView() {
        InitializeComponent();
    }

    private void OnLoaded_(object sender, RoutedEventArgs e) {
        (DataContext as MapViewModel)?.AttachBrowserToProxy(CefSharpWebBrowser.Browser);
    }

    private void UserControl_KeyDown(object sender, KeyEventArgs e) {
        // Marking F5 handled ends its routing here; every other key passes through untouched.
        switch(e.Key) {
            case Key.F5:
                e.Handled = true;
                break;
        }
    }
}
}
