/*
 * Raises PropertyChanged for the control, using the caller's member name by default; the
 * DisposeTree setter relies on it to start teardown.
 */
#region

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
#endregion

namespace GuiClr.SystemTree
{
	public partial class SystemTree : UserControl, ISystemTree
	{
		public event PropertyChangedEventHandler PropertyChanged;
		protected virtual void OnPropertyChanged_([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
