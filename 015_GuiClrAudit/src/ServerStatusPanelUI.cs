/*
 * Code-behind for the server status panel view; its wheel handler scrolls the ScrollViewer
 * directly and marks the event handled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GuiClr.Audit
{
	/// <summary>
	/// ServerStatusPanelUI.xaml
	/// </summary>
	public partial class ServerStatusPanelUI : UserControl
	{
		public ServerStatusPanelUI()
		{
			InitializeComponent();
		}

		void OnPreviewMouseWheel_(object sender, MouseWheelEventArgs e)
		{
			var scrollViewer = ScrollViewer;
			// A wheel-up Delta of 120 lowers the offset by 120, scrolling toward the top.
			scrollViewer.ScrollToVerticalOffset(scrollViewer.VerticalOffset - e.Delta);
			e.Handled = true;
		}
	}
}
