/*
 * A tree item that knows its depth and generates child containers of its own type.
 */
using System.Windows.Controls;

namespace GuiClr.Controls
{
	public class TreeListViewItem : TreeViewItem
	{
		public int Level
		{
			get
			{
				// -1 means not yet computed. The depth is worked out once by recursing through
				// parent items and then cached; a top-level item is 0.
				if (m_level == -1)
				{
					var parent = ItemsControlFromItemContainer(this) as TreeListViewItem;
					m_level = (parent != null) ? parent.Level + 1 : 0;
				}

				return m_level;
			}
		}
		private int m_level = -1;

		/// <summary>
		/// Child containers are of this type too, so Level can recurse through every ancestor.
		/// </summary>
		protected override System.Windows.DependencyObject GetContainerForItemOverride()
		{
			return new TreeListViewItem();
		}

		protected override bool IsItemItsOwnContainerOverride(object item)
		{
			return item is TreeListViewItem;
		}
	}
}
