using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace GuiClr.Search
{
	/// <summary>
	/// Checks the length of the Text Box inputted and accordingly links 
	/// to the Visibility property of the "hidden hint" label. 
	/// </summary>
	public class TextBoxToHintVisibilityConverter : IMultiValueConverter
	{
		public object Convert( object[] value,
												  Type targetType,
												  Object parameter,
												  CultureInfo culture )
		{
			// Expects exactly two values, the text and then a focus-lost flag. The hint hides once
			// there is text or focus is lost; any other input leaves it visible.
			if ( value.Length == 2
				&& value[ 0 ] is string stringValue
				&& value[ 1 ] is bool lostKeyboardFocus
				&& (stringValue.Length > 0 
				|| lostKeyboardFocus) )
			{
				return Visibility.Hidden;
			}

			return Visibility.Visible;
		}

		public object[] ConvertBack( object value,
															 Type[] targetTypes,
															 Object parameter,
															 CultureInfo culture )
		{
			throw new NotImplementedException();
		}
	}
}
