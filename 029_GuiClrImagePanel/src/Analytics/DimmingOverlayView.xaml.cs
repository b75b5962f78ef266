using System.Windows.Controls;

namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Interaction logic for DimmingOverlayView.xaml
	/// </summary>
	public partial class DimmingOverlayView : UserControl
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DimmingOverlayView" /> class.
		/// </summary>
		public DimmingOverlayView() { InitializeComponent(); }
	}
}
