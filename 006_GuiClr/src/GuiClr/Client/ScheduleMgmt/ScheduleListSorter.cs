using System;

namespace GuiClr.Client.ScheduleMgmt
{
    // The compare half of ScheduleListSorter (ScheduleEditForm.cs): the schedule rows are ordered
    // by the name they show.
    partial class ScheduleListSorter
    {
        public int Compare(ScheduleListItem x, ScheduleListItem y)
        {
            return string.Compare(x.Text, y.Text, StringComparison.CurrentCulture);
        }
    }
}
