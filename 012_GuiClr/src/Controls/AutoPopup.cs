/*
 * Opens a Popup each time ChangeValue changes and closes it again after Duration, using a
 * DispatcherTimer whose Tick handler does the closing. The Duration change callback copies the
 * value into the timer interval. The ChangeValue callback opens the popup, or restarts the
 * countdown if it is already open. The first ChangeValue change is ignored, and Dispose stops the
 * timer and clears the popup's Effect.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace GuiClr.Controls {
	public class AutoPopup : Freezable, IDisposable {
		#region Attributes

		public static readonly DependencyProperty DurationProperty
			= DependencyProperty.Register( "Duration", typeof(Duration), typeof(AutoPopup),
				new UIPropertyMetadata( default(Duration), OnDurationChanged_ ) );
		public static readonly DependencyProperty ChangeValueProperty = DependencyProperty.Register( "ChangeValue", typeof(object), typeof(AutoPopup), new UIPropertyMetadata( (object)null, OnChangeValueChanged_ ) );

		#endregion
		public AutoPopup() {
			// The timer is single-shot in effect: the first tick closes the popup and stops the
			// timer until the next ChangeValue change starts it again.
			m_timer.Tick += (object a, EventArgs b) => {
				if(m_popup != null) m_popup.IsOpen = false;
				m_timer.Stop();
			};
		}

		#region Properties
		public Popup Popup {
			get { return m_popup; }
			set { m_popup = value; }
		}

		public Duration Duration {
			get { return (Duration)GetValue( DurationProperty ); }
			set { SetValue( DurationProperty, value ); }
		}
		private static void OnDurationChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e ) {
			AutoPopup popup = (AutoPopup)obj;
			popup.m_timer.Interval = ((Duration)e.NewValue).TimeSpan;
		}

		public object ChangeValue {
			get { return GetValue( ChangeValueProperty ); }
			set { SetValue( ChangeValueProperty, value ); }
		}
		private static void OnChangeValueChanged_( DependencyObject obj, DependencyPropertyChangedEventArgs e ) {
			AutoPopup popup = (AutoPopup)obj;
			if( !popup.m_bInitialValueSet ) { popup.m_bInitialValueSet = true; return; } // ignore the popup on internal load
			if(popup.Popup != null) {
				// If the popup is already open, stopping the timer before the Start below resets
				// its countdown. With a Duration of 2 seconds, the popup closes 2 seconds after
				// the last change, not the first.
				if(popup.Popup.IsOpen)
					popup.m_timer.Stop();
				else {
					// Any exception from opening the popup is swallowed, and the timer is still
					// started afterwards.
					try {
						popup.Popup.IsOpen = true;
					}
					catch(Exception) { }
				}
			}
			popup.m_timer.Start( );
		}
		#endregion

		#region Implementation
		private Popup m_popup;
		private bool m_bInitialValueSet;
		private DispatcherTimer m_timer = new DispatcherTimer();
		#endregion

		/// <summary>
		/// Freezable needs this factory to create instances when cloning, and each new instance
		/// gets its own timer and Tick handler from the constructor.
		/// </summary>
		protected override Freezable CreateInstanceCore() {
			return new AutoPopup();
		}

		public void Dispose() {
			if(m_popup != null)
				m_popup.Effect = null;
			if(m_timer != null)
				m_timer.Stop();
			m_timer = null;
		}
	}
}
