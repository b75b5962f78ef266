/*
 * Reports a double value with a stream time and the time the state was applied.
 */
using System;

namespace GuiClr {
    public delegate void DoubleTimeTimeHandler(double dValue, DateTime streamTime, DateTime timeStateApplied);
}
