/*
 * Attached properties that wire WPF popups to buttons and to their surrounding window from XAML.
 * Each property does its work in its change callback, at the moment a value is set. ButtonPopup
 * and ButtonTrigger anchor a popup to a button and make each click toggle IsOpen. AutoPopup hands
 * the popup to an AutoPopup object, DropShadow styles a Grid child, and Placement installs a
 * custom placement callback. PopupFocusControl attaches a helper that, while the popup is open,
 * closes it on a mouse press elsewhere in the parent window or when the window or application
 * deactivates.
 */
using GuiClr.Containers;
using GuiClr.Utils;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Effects;

namespace GuiClr.Controls
{

    public class PopupBehaviours
    {
		#region Public API

		#region Button popup

		public static Popup GetButtonPopup(DependencyObject obj)
		{
			return (Popup) obj.GetValue(ButtonPopupProperty);
		}

		public static void SetButtonPopup(DependencyObject obj, Popup value)
		{
			obj.SetValue(ButtonPopupProperty, value);
		}

		public static readonly DependencyProperty ButtonPopupProperty =
			DependencyProperty.RegisterAttached("ButtonPopup", typeof(Popup), typeof(PopupBehaviours), new UIPropertyMetadata(null, OnChanged_));

		/// <summary>
		/// Acts only when the owner is a Button and the new value a Popup; anything else, including
		/// a null value, is ignored. The popup is positioned relative to the button, and each click
		/// flips IsOpen, so clicking the button again closes an open popup.
		/// </summary>
		static void OnChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			if (obj is Button && e.NewValue is Popup)
			{
				Button b = (Button)obj;
				Popup popup = (Popup) e.NewValue;
                if (obj is UIElement)
                    popup.PlacementTarget = (UIElement)obj;

                b.Click += delegate (object routedSender, RoutedEventArgs routedArgs) { popup.IsOpen = !popup.IsOpen; };
            }
		}

		#endregion

		#region Auto popup

		public static AutoPopup GetAutoPopup(DependencyObject obj)
		{
			return (AutoPopup)obj.GetValue(AutoPopupProperty);
		}

		public static void SetAutoPopup(DependencyObject obj, AutoPopup value)
		{
			obj.SetValue(AutoPopupProperty, value);
		}

		public static readonly DependencyProperty AutoPopupProperty =
			DependencyProperty.RegisterAttached("AutoPopup", typeof(AutoPopup), typeof(PopupBehaviours), new UIPropertyMetadata(null, OnAutoPopupChanged_));

		/// <summary>
		/// Gives the AutoPopup the popup it is set on; other owner types and null values are
		/// ignored, and nothing here clears the Popup of a previously set AutoPopup.
		/// </summary>
		static void OnAutoPopupChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			if (obj is Popup && e.NewValue is AutoPopup)
			{
				Popup popup = (Popup) obj;
				AutoPopup ap = (AutoPopup) e.NewValue;

				ap.Popup = popup;
			}
		}

		#endregion

		#region Drop shadow

		public static bool GetDropShadow(DependencyObject obj)
		{
			return (bool) obj.GetValue(DropShadowProperty);
		}

		public static void SetDropShadow(DependencyObject obj, bool value)
		{
			obj.SetValue(DropShadowProperty, value);
		}

		public static readonly DependencyProperty DropShadowProperty =
			DependencyProperty.RegisterAttached("DropShadow", typeof(bool), typeof(PopupBehaviours), new UIPropertyMetadata(false, OnDropShadowChanged_));

		static void OnDropShadowChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// Add a drop shadow to the popup content, if desired

			if (!(obj is Popup))
				return;

			if (!(e.NewValue is bool))
				return;

			bool addShadow = (bool) e.NewValue;

			// Only true adds a shadow; setting false later leaves an applied effect in place.
			if (!addShadow)
				return;

			Popup popup = (Popup) obj;

			// Only a Grid child gets the shadow; a child of any other type, or no child, is left
			// unchanged.
			if (popup.Child is Grid)
			{
				Grid g = popup.Child as Grid;

				DropShadowEffect ef = new DropShadowEffect();

				// Gives a soft shadow: 4 units of blur at 20% opacity, offset 5 units.
				ef.BlurRadius = 4;
				ef.Opacity = 0.2;
				ef.ShadowDepth = 5;

				g.Effect = ef;

				// The 5-unit margin leaves room inside the popup for the shadow offset, so it is
				// not cut off at the popup's edge.
				g.Margin = new Thickness(5);
			}
		}

		#endregion

		#region Placement

		public static PopupPlacement GetPlacement(DependencyObject obj)
		{
			return (PopupPlacement) obj.GetValue(PlacementProperty);
		}

		public static void SetPlacement(DependencyObject obj, PopupPlacement value)
		{
			obj.SetValue(PlacementProperty, value);
		}

		public static readonly DependencyProperty PlacementProperty =
			DependencyProperty.RegisterAttached("Placement", typeof(PopupPlacement), typeof(PopupBehaviours), new UIPropertyMetadata(PopupPlacement.None, OnPlacementChanged_));


		static void OnPlacementChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// Adjust the popup based on the specified placement
			Popup popup = (Popup) obj;
			// Both casts are unchecked, so setting this on anything but a Popup throws
			// InvalidCastException.
			PopupPlacement mode = (PopupPlacement) e.NewValue;

			// Custom mode makes WPF ask the callback for candidate positions, given relative to
			// the target's top-left corner.
			popup.Placement = PlacementMode.Custom;

			// The lambda captures the mode in effect when the property was set.
			popup.CustomPopupPlacementCallback += (popupSize, targetSize, offset) =>
			{
				switch (mode)
				{
					case PopupPlacement.TopCenter:
						{
							// Example with a 100-wide target, a 60x40 popup and zero offset: x =
							// (100 - 60) / 2 = 20 and y = -40, so the popup sits centred directly
							// above the target.
							Point p = new Point((targetSize.Width - popupSize.Width) / 2 + offset.X, -popupSize.Height + offset.Y);

							CustomPopupPlacement cpp = new CustomPopupPlacement(p, PopupPrimaryAxis.Horizontal);

							return new CustomPopupPlacement[] { cpp };
						}
					case PopupPlacement.BottomCenter:
						{
							// Same horizontal centring, but y is the target's height, so the popup
							// sits just below the target.
							Point p = new Point((targetSize.Width - popupSize.Width) / 2 + offset.X, targetSize.Height + offset.Y);

							CustomPopupPlacement cpp = new CustomPopupPlacement(p, PopupPrimaryAxis.Horizontal);

							return new CustomPopupPlacement[] { cpp };
						}
					// Four candidates, which WPF tries in order until one fits on screen: right
					// with bottoms aligned, below with right edges aligned, left with bottoms
					// aligned, above with right edges aligned. For a 100x20 target and a 60x40
					// popup these are (100,-20), (40,20), (-60,-20) and (40,-40).
					case PopupPlacement.RightClockWise:
						{
							Point p = new Point(targetSize.Width + offset.X, -popupSize.Height + targetSize.Height + offset.Y);

							CustomPopupPlacement cpp = new CustomPopupPlacement(p, PopupPrimaryAxis.Vertical);

							Point p2 = new Point(-popupSize.Width + targetSize.Width + offset.X, targetSize.Height + offset.Y);

							CustomPopupPlacement cpp2 = new CustomPopupPlacement(p2, PopupPrimaryAxis.Vertical);

							Point p3 = new Point(-popupSize.Width + offset.X, -popupSize.Height + targetSize.Height + offset.Y);

							CustomPopupPlacement cpp3 = new CustomPopupPlacement(p3, PopupPrimaryAxis.Vertical);

							Point p4 = new Point(-popupSize.Width + targetSize.Width + offset.X, -popupSize.Height + offset.Y);

							CustomPopupPlacement cpp4 = new CustomPopupPlacement(p4, PopupPrimaryAxis.Vertical);

							return new CustomPopupPlacement[] { cpp, cpp2, cpp3, cpp4 };
						}
				}

				// For None or any other value this returns one default entry at (0,0), putting the
				// popup's top-left on the target's top-left.
				return new CustomPopupPlacement[1];
			};
		}

		#endregion

		#region Button trigger

		public static Button GetButtonTrigger(DependencyObject obj)
		{
			return (Button)obj.GetValue(ButtonTriggerProperty);
		}

		public static void SetButtonTrigger(DependencyObject obj, Button value)
		{
			obj.SetValue(ButtonTriggerProperty, value);
		}

		public static readonly DependencyProperty ButtonTriggerProperty =
			DependencyProperty.RegisterAttached("ButtonTrigger", typeof(Button), typeof(PopupBehaviours), new UIPropertyMetadata(null, OnButtonTriggerChanged_));

		/// <summary>
		/// The owner must be a Popup. A null button clears PlacementTarget and adds no click
		/// handler.
		/// </summary>
		static void OnButtonTriggerChanged_(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			Popup popup = (Popup)obj;
			Button button = (Button)e.NewValue;

			if (obj is UIElement)
				popup.PlacementTarget = button;

			if (button != null)
				button.Click += delegate (object routedSender, RoutedEventArgs routedArgs) { popup.IsOpen = !popup.IsOpen; };
		}

		#endregion

		#region Monitoring the window outside the popup

		public static UIElement GetPopupFocusControl( DependencyObject obj )
		{
			return (UIElement)obj.GetValue( PopupFocusControlProperty );
		}

		public static void SetPopupFocusControl( DependencyObject obj, UIElement value )
		{
			obj.SetValue( PopupFocusControlProperty, value );
		}

		public static readonly DependencyProperty PopupFocusControlProperty =
			DependencyProperty.RegisterAttached( "PopupFocusControl", typeof( UIElement ), typeof( PopupBehaviours ), new UIPropertyMetadata( null, OnPopupFocusControlChanged_ ) );

		/// <summary>
		/// Per-popup helper that holds the popup and the focus element only weakly. It keeps a
		/// strong reference solely to the window it monitors while the popup is open. It starts and
		/// stops that monitoring from the popup's Opened and Closed events.
		/// </summary>
		class PopupFocusInfo
		{
			private WeakReference m_popup;
			private WeakReference m_element;
			private UIElement m_monitoredElement;

			public PopupFocusInfo( Popup popup, UIElement element )
			{
				// Store the popup and target weakly (don't want to stop them being GC'd)

				m_popup = new WeakReference( popup );
				m_element = new WeakReference( element );

				// Hook-in events on the popup

				popup.Opened += OnOpened_;
				popup.Closed += OnClosed_;
			}

			void OnOpened_( object sender, EventArgs e )
			{
				// Target is null if the element has been collected.
				UIElement element = m_element.Target as UIElement;

				BeginMonitor_( element );
			}

			void OnClosed_( object sender, EventArgs e )
			{
				EndMonitor_();
			}

			private void BeginMonitor_( UIElement element )
			{
				// Monitors the element's parent window; if none is found, nothing is hooked and
				// the popup stays open until closed some other way.
				m_monitoredElement = ControlOps.FindParentWindow( element );

				if ( m_monitoredElement == null )
					return;

				m_monitoredElement.PreviewMouseDown += OnMouseDown_;
				// Application deactivation covers switching to another program; Window.Deactivated
				// covers switching to another window of this application.
				Application.Current.Deactivated += OnDeactivated_;

				if ( m_monitoredElement is Window )
					( (Window)m_monitoredElement ).Deactivated += OnDeactivated_;
			}

			private void EndMonitor_()
			{
				// Nothing was hooked if no window was found when the popup opened.
				if ( m_monitoredElement == null )
					return;

				m_monitoredElement.PreviewMouseDown -= OnMouseDown_;
				Application.Current.Deactivated -= OnDeactivated_;

				if ( m_monitoredElement is Window )
					( (Window)m_monitoredElement ).Deactivated -= OnDeactivated_;

				// Clearing the field makes a repeated Closed a no-op rather than unhooking a
				// second time.
				m_monitoredElement = null;
			}

			/// <summary>
			/// Presses over the popup or the focus element are ignored. Without this, a press on
			/// the toggle button would close the popup and the following click would reopen it.
			/// </summary>
			private void OnMouseDown_( object sender, MouseEventArgs e )
			{
				Popup popup = m_popup.Target as Popup;
				UIElement element = m_element.Target as UIElement;

				if ( ( popup != null ) && ( popup.IsMouseOver ) )
					return;

				if ( element != null && element.IsMouseOver )
					return;

				if ( popup != null )
					popup.IsOpen = false;
			}

			private void OnDeactivated_( object sender, EventArgs e )
			{
				Popup popup = m_popup.Target as Popup;

				if ( popup != null )
					popup.IsOpen = false;
			}
		}

		private static WeakKeyDictionary<UIElement, Popup> m_elements = new WeakKeyDictionary<UIElement, Popup>();

		/// <summary>
		/// Creates a helper each time the property is set; the popup's Opened and Closed handlers
		/// keep the helper alive. The owner must be a Popup.
		/// </summary>
		static void OnPopupFocusControlChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e )
		{
			PopupFocusInfo fi = new PopupFocusInfo((Popup)obj, (UIElement)e.NewValue);
		}

		#endregion

		#endregion
	}
}
