using System.Collections.Generic;

namespace GuiClr
{
    /// <summary>
    /// Grid of a view panel: rows by columns of child panels. Code in the GuiClr namespaces names
    /// it Layout; GuiClr.SavedViews.Layout is the same grid under its saved-view name.
    /// </summary>
    public partial class Layout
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
}

namespace GuiClr.SavedViews
{
    public class Layout : GuiClr.Layout
    {
        public Layout(uint rows, uint columns) : base(rows, columns)
        {
        }

        internal static Layout Of(GuiClr.Layout layout)
        {
            return layout == null ? null : layout as Layout ?? new Layout(layout.Rows, layout.Columns);
        }
    }

    /// <summary>
    /// The user's numbered layouts (Alt+1 ... Alt+0), in slot order.
    /// </summary>
    public class Layouts
    {
        private readonly List<GuiClr.Layout> m_items;

        public Layouts(IEnumerable<GuiClr.Layout> items)
        {
            m_items = new List<GuiClr.Layout>(items);
        }

        public IList<GuiClr.Layout> Items { get { return m_items; } }
    }
}
