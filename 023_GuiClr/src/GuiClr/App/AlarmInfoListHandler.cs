/*
 * Reports alarm changes, with added alarms as full info and removed ones only by id.
 */
using System.Collections.Generic;

namespace GuiClr.App
{
    public delegate void AlarmInfoListHandler(IEnumerable<IAlarmInfo> addedLinks, IEnumerable<AlarmGid> removedLinks);
}
