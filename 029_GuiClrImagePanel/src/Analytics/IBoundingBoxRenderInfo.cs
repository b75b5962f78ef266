using GuiClr.App;
using System.Windows;
using System.ComponentModel;

namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Interface for bounding box rendering.
	/// </summary>
	public interface IBoundingBoxRenderInfo: INotifyPropertyChanged
	{
		/// <summary>
		/// The generic bounding box info.
		/// </summary>
		IBoundingBoxInfo GenericBoxInfo { get; }

		/// <summary>
		/// The bounding box rectangle.
		/// </summary>
		Rect Box { get; }

		/// <summary>
		/// The bounding box text.
		/// </summary>
		string Text { get; }

		/// <summary>
		/// Whether this bounding box is visible.
		/// </summary>
		bool IsVisible { get; }

		/// <summary>
		/// Whether this bounding box is interactable by the user.
		/// </summary>
		bool IsInteractable { get; }

		/// <summary>
		/// Selects this bounding box.
		/// </summary>
		void Select();

		/// <summary>
		/// Unselects this bounding box.
		/// </summary>
		void Unselect();
	}
}
