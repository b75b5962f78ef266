/*
 * A comparer for list view groups; its constructor sets up nothing.
 */
namespace GuiClr.Client.Controls
{
    using GuiClr.Client.SetupWindows;
    using System.Collections;

    internal partial class ListViewGroupSorter : IComparer
    {
        public ListViewGroupSorter() : base()
        {
        }
    }
}
