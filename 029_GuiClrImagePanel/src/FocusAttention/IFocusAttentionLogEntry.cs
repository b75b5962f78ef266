using GuiClr.App.FocusAttention;
using System;
using System.Windows.Input;

namespace GuiClr.ImagePanel.FocusAttention
{
	/// <summary>
	/// Focus attention log entry interface.
	/// </summary>
	public interface IFocusAttentionLogEntry : IDisposable
	{
		/// <summary> Whether this panel is the active panel. </summary>
		bool Active { get; set; }
		/// <summary> Provides access to the close panel command. </summary>
		ICommand CloseCommand { get; }
		/// <summary> Provides access to the send panel to another tab command. </summary>
		ICommand SendToAnotherTabCommand { get; }
		/// <summary> Provides access to the return to view panel command. </summary>
		ICommand ReturnToViewCommand { get; }
		/// <summary> Provides access to the events details. </summary>
		IFocusAttentionEvent EventDetails { get; }
	}
}
