using System.Collections.Generic;

namespace GuiClr.SavedViews
{
    /// <summary>
    /// Grid of a view panel: rows by columns of child panels.
    /// </summary>
    public class Layout
    {
        private readonly uint m_rows;
        private readonly uint m_columns;

        public Layout(uint rows, uint columns)
        {
            m_rows = rows;
            m_columns = columns;
        }

        public uint Rows { get { return m_rows; } }
        public uint Columns { get { return m_columns; } }

        /// <summary>
        /// Number of child panels the grid holds.
        /// </summary>
        public uint Count { get { return m_rows * m_columns; } }

        public override bool Equals(object obj)
        {
            Layout other = obj as Layout;
            return other != null && other.m_rows == m_rows && other.m_columns == m_columns;
        }

        public override int GetHashCode()
        {
            return (int)(m_rows * 397 ^ m_columns);
        }
    }

    /// <summary>
    /// The user's numbered layouts (Alt+1 ... Alt+0), in index order.
    /// </summary>
    public class Layouts
    {
        private readonly List<Layout> m_items;

        public Layouts(IEnumerable<Layout> items)
        {
            m_items = new List<Layout>(items);
        }

        public IList<Layout> Items { get { return m_items; } }
    }
}
