/*
 * Reports a group time, a state time and the SetTimeType that applies.
 */
using System;
using GuiClr.SavedViews;

namespace GuiClr
{
    public delegate void TimeTimeTypeHandler(DateTime groupTime, DateTime stateTime, SetTimeType type);
}
