using System;
using System.Windows;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// Pairs a rectangle with a timestamp; both are set once in the constructor and only readable
    /// afterwards.
    /// </summary>
    public class RectAndDateTime
    {
        public RectAndDateTime( Rect rect, DateTime timestamp )
        {
            ChipRect = rect;
            ChipTimestamp = timestamp;
        }

        public Rect ChipRect
        {
            get; private set;
        }   

        public DateTime ChipTimestamp
        {
            get; private set;
        }
    }
}
