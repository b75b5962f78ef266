using System;
using System.Windows;

namespace GuiClr.Controls
{
    /// <summary>
    /// The side or corner of a callout that its tail leaves from; side_not_used when the target
    /// overlaps the callout and no tail is drawn.
    /// </summary>
    public enum CalloutTailSide
    {
        side_not_used,
        Top,
        Bottom,
        Left,
        Right,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    /// <summary>
    /// Where a callout's tail goes: the side facing the target, and for a side tail the point
    /// along that side (X for top and bottom, Y for left and right) facing the target's centre,
    /// kept one tail size away from the corners.
    /// </summary>
    public class CalloutTail
    {
        public CalloutTailSide Side { get; private set; }
        public double? X { get; private set; }
        public double? Y { get; private set; }

        /// <summary>
        /// target and bounds are in the same coordinates. With bAllowCorners, a target beyond
        /// both a horizontal and a vertical edge gets a corner tail; otherwise the side it is
        /// further beyond wins.
        /// </summary>
        public static CalloutTail Create(Rect target, Rect bounds, bool bAllowCorners)
        {
            var tail = new CalloutTail { Side = CalloutTailSide.side_not_used };
            if (target.IsEmpty || bounds.IsEmpty)
                return tail;

            double above = bounds.Top - target.Bottom;
            double below = target.Top - bounds.Bottom;
            double left = bounds.Left - target.Right;
            double right = target.Left - bounds.Right;
            double vertical = Math.Max(above, below);
            double horizontal = Math.Max(left, right);

            if (vertical < 0 && horizontal < 0)
                return tail;

            if (bAllowCorners && vertical >= 0 && horizontal >= 0)
            {
                tail.Side = above >= 0
                    ? (left >= 0 ? CalloutTailSide.TopLeft : CalloutTailSide.TopRight)
                    : (left >= 0 ? CalloutTailSide.BottomLeft : CalloutTailSide.BottomRight);
                return tail;
            }

            double margin = CalloutGeometry.TailSize;
            if (vertical >= horizontal)
            {
                tail.Side = above >= 0 ? CalloutTailSide.Top : CalloutTailSide.Bottom;
                tail.X = Clamp_(target.Left + target.Width / 2, bounds.Left + margin, bounds.Right - margin);
            }
            else
            {
                tail.Side = left >= 0 ? CalloutTailSide.Left : CalloutTailSide.Right;
                tail.Y = Clamp_(target.Top + target.Height / 2, bounds.Top + margin, bounds.Bottom - margin);
            }
            return tail;
        }

        private static double Clamp_(double value, double min, double max)
        {
            // A side shorter than two tail sizes gets its tail in the middle.
            if (min > max)
                return (min + max) / 2;
            return Math.Max(min, Math.Min(max, value));
        }
    }
}
