/*
 * Box returns whichever shared boxed object matches the value, so callers reuse these two objects
 * instead of boxing again on each call.
 */
using System;

namespace GuiClr.Conv
{
    public static class BooleanBox
    {
        public static Object TrueBox = true;
        public static Object FalseBox = false;

        public static Object Box(Boolean value)
        {
            if (value) return TrueBox;
            return FalseBox;
        }
    }
}
