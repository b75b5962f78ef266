/*
 * Five matching quality levels as single bits, from 1 to 16, combinable with OR.
 */
using System;

namespace GuiClr.App
{
    [Flags]
    public enum FaceWatchListMatchingQualityCaps
    {
        veryLow = 1 << 0,
        low = 1 << 1,
        medium = 1 << 2,
        high = 1 << 3,
        veryHigh = 1 << 4,
    }
}
