/*
 * Flag set of motion search modes, so Pixel | ClassifiedObject gives 3.
 */
using System;

namespace GuiClr.Search
{
    [Flags]
    public enum MotionSearchModes
    {
        None = 0,
        Pixel = 1,
        ClassifiedObject = 2
    }
}
