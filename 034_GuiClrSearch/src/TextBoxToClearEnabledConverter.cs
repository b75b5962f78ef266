using System;
using System.Globalization;
using System.Windows.Data;

namespace GuiClr.Search
{
	/// <summary>
	/// Checks the length of the Text Box inputted and accordingly links 
	/// to the IsEnabled property of the "clear" button. 
	/// </summary>
	public class TextBoxToClearEnabledConverter : IValueConverter
	{
		/// <summary>
		/// Converts the string value outputted by the text box control 
		/// into a true/false result to be bound to the IsEnabled
		/// property of the 'clear' button.
		/// </summary>
		/// <param name="parameter"> Optional parameters. </param>
		/// <param name="culture"> Language Information. </param>
		public object Convert(object value,
												  Type targetType,
													Object parameter,
													CultureInfo culture)
		{
			// Null, a non-string value or an empty string disables the button; a single space
			// still enables it.
			if( value is string stringValue
			    && stringValue.Length > 0 )
			{
				return true;
			}

			return false;
		}

		public object ConvertBack( object value,
															 Type targetTypes,
															 Object parameter,
															 CultureInfo culture )
		{
			// One-way only: a TwoWay binding through this converter throws when the target value
			// changes.
			throw new NotImplementedException();
		}
	}
}
