using GuiClr.App;
using GuiClr.App.FocusAttention;
using System;
using System.ComponentModel;

namespace GuiClr.ImagePanel.FocusAttention
{
	/// <summary>
	/// Focus attention log interface.
	/// </summary>
	public interface IFocusAttentionPanel : IViewPanel, ITabPanel, IDisposable, INotifyPropertyChanged
	{
		/// <summary>
		/// Returns the focus attention log entry to the view panel.
		/// </summary>
		/// <param name="focusPanel">reference to the focus attention card.</param>
		void ReturnLogEntryToView(IFocusAttentionCard focusPanel);
	}
}
