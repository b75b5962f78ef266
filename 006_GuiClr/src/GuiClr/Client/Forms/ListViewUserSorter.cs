using System.Windows.Forms;
using System.Collections;

namespace GuiClr.Client.Forms
{
	///	<summary>
	///	An implementation of IComparer suitable for sorting a ListView by column.
	///	</summary>
	internal partial class ListViewUserSorter : IComparer
	{
		/// <summary>
		/// Sort column state is not set here.
		/// </summary>
		public ListViewUserSorter()
		{
		}
    }
}
