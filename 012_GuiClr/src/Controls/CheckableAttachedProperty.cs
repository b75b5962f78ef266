/*
 * Gives any element checkbox-like toggling through attached properties. Setting IsCheckable to
 * true subscribes mouse and key handlers, and setting it to false removes them. Those handlers
 * call UpdateIsChecked, which cycles IsChecked. The IsChecked change callback then raises
 * ToggleButton's Checked, Unchecked or Indeterminate routed events on the element. IsThreeState
 * decides whether the cycle passes through null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace GuiClr.Controls {
	public class CheckableAttachedProperty {
		#region IsChecked attached property

		/// <summary>
		/// IsChecked binds two-way by default, so a binding without an explicit Mode writes each
		/// toggle back to its source.
		/// </summary>
		public static readonly DependencyProperty IsCheckedProperty =
			DependencyProperty.RegisterAttached("IsChecked", typeof(bool?), typeof(CheckableAttachedProperty),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, OnIsCheckedChanged));

		public static bool? GetIsChecked(DependencyObject d) {
			return (bool?)d.GetValue(IsCheckedProperty);
		}
		public static void SetIsChecked(DependencyObject d, bool? value) {
			d.SetValue(IsCheckedProperty, value);
		}

		private static void OnIsCheckedChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			// Only UIElement targets get the routed events; other objects just store the value.
			UIElement target = d as UIElement;
			if(target == null)
				return;
			switch((bool?)e.NewValue) {
				case true:
					RaiseCheckedEvent(target);
					break;
				case false:
					RaiseUncheckedEvent(target);
					break;
				default:
					RaiseIndeterminateEvent(target);
					break;
			}
		}

		#endregion

		#region IsThreeState attached property

		public static readonly DependencyProperty IsThreeStateProperty =
			DependencyProperty.RegisterAttached("IsThreeState", typeof(bool), typeof(CheckableAttachedProperty),
			new FrameworkPropertyMetadata(false));

		public static bool GetIsThreeState(DependencyObject d) {
			return (bool)d.GetValue(IsThreeStateProperty);
		}
		public static void SetIsThreeState(DependencyObject d, bool value) {
			d.SetValue(IsThreeStateProperty, value);
		}

		#endregion

		#region IsCheckable attached property

		public static readonly DependencyProperty IsCheckableProperty =
			DependencyProperty.RegisterAttached("IsCheckable", typeof(bool), typeof(CheckableAttachedProperty),
			new FrameworkPropertyMetadata(false, OnIsCheckableChanged));

		public static bool GetIsCheckable(DependencyObject d) {
			return (bool)d.GetValue(IsCheckableProperty);
		}
		public static void SetIsCheckable(DependencyObject d, bool value) {
			d.SetValue(IsCheckableProperty, value);
		}

		private static void OnIsCheckableChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			IInputElement input = d as IInputElement;
			if(input == null) return;

			// A property change callback runs only when the value actually changes, so setting
			// true twice does not subscribe the handlers twice.
			if((bool)e.NewValue) {
				input.MouseLeftButtonDown += OnMouseLeftButtonDown;
				input.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
				input.KeyDown += OnKeyDown;
			}
			else {
				input.MouseLeftButtonDown -= OnMouseLeftButtonDown;
				input.PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
				input.KeyDown -= OnKeyDown;
			}
		}

		#endregion

		#region Routed events (Checked, Unchecked, Indeterminate)

		// These events simulate the events that normally fired by ToggleButton when IsChecked changed.

		internal static RoutedEventArgs RaiseCheckedEvent(UIElement target) {
			// Returns the raised args so a caller can inspect them afterwards; a null target
			// raises nothing and returns null.
			if(target == null)
				return null;
			RoutedEventArgs args = new RoutedEventArgs();
			args.RoutedEvent = ToggleButton.CheckedEvent;
			RaiseEvent(target, args);
			return args;
		}

		internal static RoutedEventArgs RaiseUncheckedEvent(UIElement target) {
			if(target == null)
				return null;
			RoutedEventArgs args = new RoutedEventArgs();
			args.RoutedEvent = ToggleButton.UncheckedEvent;
			RaiseEvent(target, args);
			return args;
		}

		internal static RoutedEventArgs RaiseIndeterminateEvent(UIElement target) {
			if(target == null)
				return null;
			RoutedEventArgs args = new RoutedEventArgs();
			args.RoutedEvent = ToggleButton.IndeterminateEvent;
			RaiseEvent(target, args);
			return args;
		}

		#endregion

		#region Event handlers

		private static void OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			// The press is marked handled before toggling, so other handlers that ignore handled
			// events do not react to the same click.
			e.Handled = true;
			UpdateIsChecked(sender as DependencyObject);
		}

		private static void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			// This runs in the tunneling phase, before the bubbling handler that toggles, so
			// clicking a TreeViewItem both selects it and flips its check state.
			TreeViewItem item = sender as TreeViewItem;
			if(item != null)
				item.IsSelected = true;   // Select the TreeViewItem when being clicked
		}

		private static void OnKeyDown(object sender, KeyEventArgs e) {
			// OriginalSource = the element on which KeyDown event was initially raised
			// e.Handled = true whenever a key is pressed when a child control (i.e. the "Header" in a "TreeViewItem" 
			// actually) within the CheckBox has the focus. In order to prevent further setting of IsChecked, we need
			// to ensure that the key down event is actually being handled against the "Header" of "TreeViewItem".
			if(e.OriginalSource == sender) {
				// Space toggles unless Alt is held. Enter toggles only when the element's
				// KeyboardNavigation.AcceptsReturn is true.
				if(e.Key == Key.Space) {
					if((Keyboard.Modifiers & ModifierKeys.Alt) == ModifierKeys.Alt)
						return;
					UpdateIsChecked(sender as DependencyObject);
				}
				else if(e.Key == Key.Enter && (bool)(sender as DependencyObject).GetValue(KeyboardNavigation.AcceptsReturnProperty))
					UpdateIsChecked(sender as DependencyObject);
			}
		}

		#endregion

		#region Helper methods

		private static void UpdateIsChecked(DependencyObject d) {
			// In two-state mode the cycle is false to true to false. In three-state mode it is
			// false to true to null to false. From null, HasValue is false, so the value becomes
			// false.
			bool? isChecked = GetIsChecked(d);
			if(isChecked == true)
				SetIsChecked(d, GetIsThreeState(d) ? null : (bool?)false);
			else SetIsChecked(d, isChecked.HasValue);
		}

		private static void RaiseEvent(DependencyObject target, RoutedEventArgs args) {
			// Targets that are neither UIElement nor ContentElement get no event.
			if(target is UIElement)
				(target as UIElement).RaiseEvent(args);
			else if(target is ContentElement)
				(target as ContentElement).RaiseEvent(args);
		}

		#endregion
	}
}
