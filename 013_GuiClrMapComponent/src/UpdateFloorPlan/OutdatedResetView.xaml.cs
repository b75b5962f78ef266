using System.Windows.Controls;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent.UpdateFloorPlan
{
	/// <summary>
	/// See <seealso cref="OutdatedResetView"/>
	/// </summary>
	public partial class OutdatedResetView : UserControl
	{
		/// <summary>
		/// <see cref="OutdatedResetView"/>
		/// </summary>
		public OutdatedResetView()
		{
			// Code-behind only loads the XAML; all state lives in the view model.
			InitializeComponent();
		}
	}
}
