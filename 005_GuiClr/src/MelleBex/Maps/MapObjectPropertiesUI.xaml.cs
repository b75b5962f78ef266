using System.Windows.Controls;

namespace MelleBex.Maps
{
	/// <summary>
	/// Interaction logic for MapObjectPropertiesUI.xaml
	/// </summary>
	public partial class MapObjectPropertiesUI : UserControl
	{
		public MapObjectPropertiesUI()
		{
			// InitializeComponent loads the XAML layout; named elements are null before it runs.
			InitializeComponent();
		}
	}
}
