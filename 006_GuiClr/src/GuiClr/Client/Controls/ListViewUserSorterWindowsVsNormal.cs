/*
 * Declares an IComparer implementation with an empty public constructor.
 */
namespace GuiClr.Client.Controls
{
  internal partial class ListViewUserSorterWindowsVsNormal : global::System.Collections.IComparer
  {
    public ListViewUserSorterWindowsVsNormal()
    { }
  }
}
