using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
	/// <summary>
	///     Interaction logic for NewTaskMenuUI.xaml
	/// </summary>
	public partial class NewTaskMenuUI : UserControl
	{
		/// <summary>
		/// Holds only the layout; the task content is supplied by the owner.
		/// </summary>
		public NewTaskMenuUI()
		{
            InitializeComponent();
		}
	}
}
