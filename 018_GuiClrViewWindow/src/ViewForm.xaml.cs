using GuiClr.Base.Forms;
using System.Windows;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// Interaction logic for ViewForm.xaml
	/// </summary>
	public partial class ViewForm : Form
	{
		/// <summary>
		/// Code-behind only; the XAML adds nothing to the base form.
		/// </summary>
		public ViewForm()
		{
			InitializeComponent();
		}
	}
}
