using System.Collections.Generic;
using System.Drawing;

namespace GuiClr.Base.Controls
{
    /// <summary>
    /// A ListView row that shows one text in its first column (006's setup lists: schedules,
    /// alarms, e-mail rules, microphones, speakers, digital I/O, privacy zones, cameras).
    /// </summary>
    public class ListViewTextItem : ListViewItem
    {
        public string Text { get; set; }

        public override void Draw(Graphics pGraphics, ref Rectangle bounds, List<ColumnSize> pColumnSizes)
        {
            ColumnSize column = (pColumnSizes != null && pColumnSizes.Count > 0) ? pColumnSizes[0] : null;
            DrawColumn_(pGraphics, Text, ref bounds, column, false);
        }
    }
}
