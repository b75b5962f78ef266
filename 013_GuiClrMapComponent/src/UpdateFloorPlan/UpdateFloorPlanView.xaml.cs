using System.Windows.Controls;

namespace GuiClr.MapComponent.UpdateFloorPlan
{

	/// <summary>
	/// See <seealso cref="UpdateFloorPlanView"/>
	/// </summary>
	public partial class UpdateFloorPlanView : UserControl
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public UpdateFloorPlanView()
		{
			// Code-behind only loads the XAML; behaviour is in UpdateFloorPlanViewModel.
			InitializeComponent();
		}

	}

}
