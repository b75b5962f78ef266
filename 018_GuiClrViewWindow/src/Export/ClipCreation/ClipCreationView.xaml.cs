using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ViewWindow.Export.ClipCreation
{
	/// <summary>
	/// Interaction logic for ClipCreationView.xaml
	/// </summary>
	public partial class ClipCreationView : UserControl
	{
		public ClipCreationView()
		{
			// Builds the view declared in the matching XAML file.
			InitializeComponent();
		}
	}
}
