using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace GuiClr.Search
{
	[ValueConversion( typeof( FacetBase ), typeof( SelectionMode ) )]
	public class FacetSelectionModeConverter : IValueConverter
	{
		public object Convert( object value,
													 Type targetType,
													 Object parameter,
													 CultureInfo culture )
		{
			// Only facets implementing ISingleSelection allow one pick; every other value, null
			// included, maps to Multiple.
			return value is ISingleSelection
				? SelectionMode.Single
				: SelectionMode.Multiple;
		}

		// this is the opposite of what you would need, so just send back a binding.DoNothing
		public object ConvertBack( object value,
															 Type targetType,
															 Object parameter,
															 CultureInfo culture )
		{
			return Binding.DoNothing;
		}
	}
}
