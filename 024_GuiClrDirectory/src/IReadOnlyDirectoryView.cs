namespace GuiClr.Directory
{
	using System;
	using System.Collections.Generic;
	/// <summary>
	/// A Directory View
	/// </summary>
	public interface IReadOnlyDirectoryView : IDisposable
	{
		/// <summary>
		/// Event raised when a value changes
		/// </summary>
		event ValueChangedHandler ValueChanged;
		/// <summary>
		/// Event raised when a value is deleted
		/// </summary>
		event ValueDeletedHandler ValueDeleted;
		/// <summary>
		/// Opens the given paths; the delegate is called once opening finishes, or with an error
		/// when it fails.
		/// </summary>
		void Open(IEnumerable<string> paths, Action<object, EagleClr.Error> openCompletedDelegate);
	}
}
