/*
 * Code-behind for a user control that exposes three bool dependency properties, ShowDateRange,
 * ShowSystemTree and IsInCompactView, each defaulting to false so XAML can bind or style them.
 */
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Search
{
	/// <summary>
	/// Interaction logic for IdentityOptionsControl.xaml
	/// </summary>
	public partial class IdentityOptionsControl : UserControl
	{
		public IdentityOptionsControl()
		{
			InitializeComponent();
		}

		private static readonly DependencyProperty ShowDateRangeProperty =
			DependencyProperty.Register("ShowDateRange", typeof(bool), typeof(IdentityOptionsControl), new PropertyMetadata(false));

		private static readonly DependencyProperty ShowSystemTreeProperty =
			DependencyProperty.Register( "ShowSystemTree", typeof( bool ), typeof( IdentityOptionsControl ), new PropertyMetadata( false ) );

		private static readonly DependencyProperty IsInCompactViewProperty =
	DependencyProperty.Register( "IsInCompactView", typeof( bool ), typeof( IdentityOptionsControl ), new PropertyMetadata( false ) );

		/// <summary>
		/// The wrappers only forward to GetValue and SetValue, because WPF bindings and styles set
		/// the registered property directly and skip these accessors.
		/// </summary>
		public bool IsInCompactView
		{
			get => (bool)GetValue( IsInCompactViewProperty );
			set => SetValue( IsInCompactViewProperty, value );
		}

		public bool ShowDateRange
		{
			get => (bool)GetValue( ShowDateRangeProperty );
			set => SetValue( ShowDateRangeProperty, value );
		}

		public bool ShowSystemTree
		{
			get => (bool)GetValue( ShowSystemTreeProperty );
			set => SetValue( ShowSystemTreeProperty, value );
		}
	}
}
