using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace GuiClr.Alarms
{
    /// <summary>A comparator to compare list items.</summary>
    internal partial class AlarmListSorter : IComparer<AlarmListItem>
    {
    }

}
