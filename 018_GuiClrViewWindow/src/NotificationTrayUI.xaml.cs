using System.Windows.Controls;

namespace GuiClr.ViewWindow
{
	/// <summary>
	/// Interaction logic for NotificationTrayUI.xaml
	/// </summary>
	public partial class NotificationTrayUI : UserControl
    {
	    public NotificationTrayUI()
	    {
		    // This loads the XAML markup, which declares no content of its own.
		    InitializeComponent();
	    }
    }
}
