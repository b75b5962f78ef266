using System.Collections.Generic;
using CellBounds = Pb.Legacy.CmnClient.SavedViews.CellBounds;

namespace GuiClr
{
    public partial class Layout
    {
        /// <summary>
        /// The layout's cells in grid units, row by row, each one row high and one column wide (a
        /// view layout panel places its child panels in them).
        /// </summary>
        public IEnumerable<CellBounds> Cells
        {
            get
            {
                for (int row = 0; row < m_rows; ++row)
                    for (int column = 0; column < m_columns; ++column)
                        yield return new CellBounds { row = row, column = column, width = 1, height = 1 };
            }
        }
    }
}
