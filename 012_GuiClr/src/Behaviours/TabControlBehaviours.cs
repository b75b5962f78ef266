/*
 * Adds an AutoSelect attached property for a Telerik tab control that keeps a visible tab
 * selected. When the property changes, a Loaded handler is attached. Once the control loads, every
 * tab item gets a visibility handler. If the selected tab is already hidden at that point, the
 * first visible tab is selected. After that, whenever any tab becomes hidden, the first visible
 * tab is selected.
 */
#region

using System.Windows;
using Telerik.Windows.Controls;

#endregion


namespace GuiClr.Behaviours {
	public class TabControlBehaviours {
		public static readonly DependencyProperty AutoSelectProperty = DependencyProperty.RegisterAttached("AutoSelect", typeof(bool),
			typeof(TabControlBehaviours), new UIPropertyMetadata(false, OnAutoSelectPropertyChanged_));


		public static bool GeAutoSelect(DependencyObject obj) {
			return (bool) obj.GetValue(AutoSelectProperty);
		}
		

		public static void SetAutoSelect(DependencyObject obj, bool value) {
			obj.SetValue(AutoSelectProperty, value);
		}


		private static void OnAutoSelectPropertyChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs args) {
			var tabControl = (obj as RadTabControl);
			// The Loaded handler is attached on any change of the value, true or false.
			tabControl.Loaded += OnTabControlLoaded_;
		}


		private static void OnTabControlLoaded_(object sender, RoutedEventArgs e) {
			var tabControl = (sender as RadTabControl);
			// The foreach casts every item to RadTabItem, so the Items collection must hold tab
			// item elements rather than data objects.
			foreach (RadTabItem tabItem in tabControl.Items) {
				tabItem.IsVisibleChanged +=
					(mSender, ev) => OnIsVisibleChanged_(mSender, ev, tabControl);
			}

			var tabItemControl = tabControl.SelectedItem as RadTabItem;
			if (tabItemControl != null && tabItemControl.IsVisible == false) {
				foreach (RadTabItem tabItem in tabControl.Items) {
					if (tabItem.IsVisible) {
						tabControl.SelectedItem = tabItem;
						return;
					}
				}
			}
		}


		private static void OnIsVisibleChanged_(object sender, DependencyPropertyChangedEventArgs e, RadTabControl tabControl) {
			// Only a tab becoming hidden triggers reselection. The first visible item in order is
			// picked, which can be the tab that was already selected.
			if ((bool) e.NewValue == false) {
				if (tabControl == null) {
					return;
				}

				foreach (UIElement tabItem in tabControl.Items) {
					if (tabItem.IsVisible) {
						tabControl.SelectedItem = tabItem;
						return;
					}
				}
			}
		}
	}
}
