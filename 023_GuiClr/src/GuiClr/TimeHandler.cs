/*
 * Callback invoked with a single DateTime.
 */
using System;

namespace GuiClr
{
    public delegate void TimeHandler(DateTime time);
}
