using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace GuiClr.MapComponent.EventLogger
{
	/// <summary>
	/// See <seealso cref="MapEventLoggerView"/>
	/// </summary>
	public partial class MapEventLoggerView : UserControl
	{

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public MapEventLoggerView()
		{
			InitializeComponent();
		}

		#endregion

		#region Private Event Handlers

		/// <summary>
		/// Perform copy to clipboard on double click of text block.
		/// </summary>
		/// <param name="sender">Textblock that was double clicked.</param>
		/// <param name="e">Event arguments.</param>
		private void DataDoubleClick_(object sender, MouseButtonEventArgs e)
		{
			// The handler fires on every click; only the second click of a double click copies.
			if (e.ClickCount == 2)
			{
				if (sender is TextBlock textBlock)
				{
					// SetDataObject can throw if another process holds the clipboard.
					try
					{
						Clipboard.SetDataObject(textBlock.Text);
					}
					catch (ExternalException)
					{
						return;
					}

					// Begin animation / popup showing user copy was successful
					(Resources["ShowPopup"] as Storyboard)?.Begin();
				}
			}
		}

		/// <summary>
		/// Perform animation on mouseleave to hide display text.
		/// </summary>
		/// <param name="sender">Textblock that was hovered over.</param>
		/// <param name="e">Event arguments.</param>
		private void DataMouseLeave_(object sender, MouseEventArgs e)
		{
			// Hide popup on mouse leave
			(Resources["HidePopup"] as Storyboard)?.Begin();
		}

		#endregion

	}
}
