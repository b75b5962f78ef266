/*
 * Code-behind for a user control; its constructor only loads the markup.
 */
#pragma warning disable

using System.Windows;
using System.Windows.Controls;

namespace GuiClr.Setup
{
	public partial class LicensingRequestDemoView : UserControl
	{
		public LicensingRequestDemoView()
		{
			this.InitializeComponent();
		}
	}
}
