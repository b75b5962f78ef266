/*
 * Callback invoked with a start DateTime and an end DateTime.
 */
using System;

namespace GuiClr
{
    public delegate void TimeTimeHandler(DateTime start, DateTime end);
}
