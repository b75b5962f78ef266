/*
 * Extends the WPF TabControl with two bubbling routed events, AddView and OpenTaskMenu, which are
 * raised by private click handlers, and with the flags CanAddViews and CanOpenTaskMenu. It wraps
 * each item in a TabControlItem and exposes itself to UI Automation through a peer that adds
 * nothing to FrameworkElementAutomationPeer.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Controls
{
	public partial class TabControl : System.Windows.Controls.TabControl
	{
		#region Adding new views

		/// <summary>
		/// Bubbles, so any ancestor can handle it through AddHandler; the AddView wrapper only
		/// forwards to AddHandler and RemoveHandler.
		/// </summary>
		public static readonly RoutedEvent AddViewEvent =
			EventManager.RegisterRoutedEvent("AddView", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TabControl));

		public event RoutedEventHandler AddView
		{
			add => AddHandler(AddViewEvent, value);
			remove => RemoveHandler(AddViewEvent, value);
		}

		private void OnAddButtonClick_(object sender, RoutedEventArgs e)
		{
			RaiseEvent(new RoutedEventArgs(AddViewEvent));
		}

		public bool CanAddViews
		{
			get { return (bool)GetValue(CanAddViewsProperty); }
			set { SetValue(CanAddViewsProperty, value); }
		}
		public static readonly DependencyProperty CanAddViewsProperty =
			DependencyProperty.Register("CanAddViews", typeof(bool), typeof(TabControl), new UIPropertyMetadata(false));
		#endregion

		#region TaskMenu
		public static readonly RoutedEvent OpenTaskMenuEvent =
			EventManager.RegisterRoutedEvent("OpenTaskMenu", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(TabControl));

		public event RoutedEventHandler OpenTaskMenu
		{
			add => AddHandler(OpenTaskMenuEvent, value);
			remove => RemoveHandler(OpenTaskMenuEvent, value);
		}

		private void OnTaskMenuButtonClick_(object sender, RoutedEventArgs e)
		{
			RaiseEvent(new RoutedEventArgs(OpenTaskMenuEvent));
		}

		public bool CanOpenTaskMenu
		{
			get { return (bool)GetValue(CanOpenTaskMenuProperty); }
			set { SetValue(CanOpenTaskMenuProperty, value); }
		}
		public static readonly DependencyProperty CanOpenTaskMenuProperty =
			DependencyProperty.Register("CanOpenTaskMenu", typeof(bool), typeof(TabControl), new UIPropertyMetadata(true));
		#endregion

		#region Panel
		/// <summary>
		/// Each item is wrapped in a TabControlItem instead of the base class's TabItem.
		/// </summary>
		protected override DependencyObject GetContainerForItemOverride() => new TabControlItem();
		#endregion

		#region AutomationPeer
		/// <summary>
		/// Replaces the base TabControl's own automation peer with GuiClrTabControlAutomationPeer.
		/// </summary>
		protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer() => new GuiClrTabControlAutomationPeer(this);
		#endregion

		public TabControl()
		{
			// Loads the markup defined for this partial class.
			InitializeComponent();
		}
	}

	public class GuiClrTabControlAutomationPeer : System.Windows.Automation.Peers.FrameworkElementAutomationPeer
	{
		public GuiClrTabControlAutomationPeer(FrameworkElement owner)
			: base(owner)
		{
		}
	}
}
