/*
 * Code-behind for the view window. The constructor subscribes to the theme manager's ThemeChanged
 * event and the unload handler removes that subscription again. The two button handlers pass
 * clicks on to commands of the ViewWindow held in DataContext.
 */
using GuiClr.App;
using System;
using System.Windows;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Interaction logic for ViewWindowUI.xaml
    /// </summary>
    public partial class ViewWindowUI
    {
        public ViewWindowUI()
        {
            InitializeComponent();
            GuiManager.Instance.ThemeManager.ThemeChanged += OnThemeChanged_;
        }

        private void OnThemeChanged_(object sender, EventArgs e)
        {
            // Removing and reinserting the first child of the timeline filter container detaches
            // it from the tree and reattaches it at the same index, so layout order is unchanged.
            // This needs at least one child, since Children[0] throws on an empty collection.
            var filtersView = m_timelineFilterContainer.Children[0];
            m_timelineFilterContainer.Children.RemoveAt(0);
            m_timelineFilterContainer.Children.Insert(0, filtersView);
        }

        private void OnAddView_(object sender, RoutedEventArgs e)
        {
            // When DataContext is null or not a ViewWindow, the click is ignored.
            var viewWindow = DataContext as ViewWindow;
            if (viewWindow != null)
            {
                viewWindow.OpenViewCommand.Execute(null);
            }
        }

        private void OnMenuOpenClose_(object sender, RoutedEventArgs e)
        {
            var viewWindow = DataContext as ViewWindow;
            if (viewWindow != null)
            {
                viewWindow.NewTaskMenuCommand.Execute(null);
            }
        }

        private void OnUnload_(object sender, RoutedEventArgs e)
        {
            // Unsubscribing drops the reference that the singleton's event holds to this control.
            if (GuiManager.Instance != null && GuiManager.Instance.ThemeManager != null)
            {
                GuiManager.Instance.ThemeManager.ThemeChanged -= OnThemeChanged_;
            }
        }
    }
}
