/*
 * RadTimeBar subclass that adds two bindable command properties, Next and Previous, registered
 * with no default value and no change callback. This class only stores the commands and never
 * invokes them itself.
 */
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace GuiClr.Search
{
	public class TimeBar : RadTimeBar
	{
		public static DependencyProperty NextCommandProperty = DependencyProperty.Register( "NextCommand", typeof( ICommand ), typeof( TimeBar ) );
		public ICommand NextCommand
		{
			get => (ICommand)GetValue( NextCommandProperty );
			set => SetValue( NextCommandProperty, value );
		}

		public static DependencyProperty PreviousCommandProperty = DependencyProperty.Register( "PreviousCommand", typeof( ICommand ), typeof( TimeBar ) );
		public ICommand PreviousCommand
		{
			get => (ICommand)GetValue( PreviousCommandProperty );
			set => SetValue( PreviousCommandProperty, value );
		}
	}
}
