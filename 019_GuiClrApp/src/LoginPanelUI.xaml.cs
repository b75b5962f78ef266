/*
 * Code-behind for the login panel that re-applies its default style on theme changes, subscribing
 * when constructed and unsubscribing when the control unloads.
 */
using System.Windows;

namespace GuiClr.App {
    public partial class LoginPanelUI {
        public LoginPanelUI() {
            InitializeComponent();
            GuiManager.Instance.ThemeManager.ThemeChanged += RefreshDialogStyle_;
        }

        private void RefreshDialogStyle_(object arg1, System.EventArgs arg2) {
            UpdateDefaultStyle();
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e) {
            GuiManager.Instance.ThemeManager.ThemeChanged -= RefreshDialogStyle_;
        }
    }
}
