using System;
using System.Globalization;
using System.Windows.Data;
using GuiClr.App;
using GuiClr.Conv;

namespace GuiClr.MapComponent.UpdateFloorPlan
{

	/// <summary>
	/// See <seealso cref="BuildingConverter"/>
	/// </summary>
	[ValueConversion(typeof(IBuilding), typeof(string))]
	public class BuildingConverter : SingletonConverter<BuildingConverter>, IValueConverter
	{

		/// <summary>
		/// From: <see cref="IBuilding"/> -> <see cref="string"/>.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo cultureInfo)
		{
			// Any value that is not an IBuilding, including null, shows as an empty string rather
			// than failing the binding.
			if (value is IBuilding building)
			{
				return building.Name;
			}

			return "";
		}

		/// <summary>
		/// From: <see cref="string"/> -> <see cref="IBuilding"/>.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo cultureInfo)
		{
			// One-way only: a binding that writes back from the view throws here.
			throw new NotImplementedException("BuildingConverter implementation missing for: View -> ViewModel");
		}
	}

}
