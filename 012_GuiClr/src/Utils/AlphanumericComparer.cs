using System;
using System.Collections.Generic;

namespace GuiClr.Utils
{
    /// <summary>
    /// Orders names as people read them: runs of digits compare by their value ("Camera 2" before
    /// "Camera 10"), other text compares without case. A null name comes first.
    /// </summary>
    public class AlphanumericComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null || y == null)
            {
                return x == null ? (y == null ? 0 : -1) : 1;
            }

            int ix = 0;
            int iy = 0;
            while (ix < x.Length && iy < y.Length)
            {
                int startX = ix;
                int startY = iy;
                bool bDigits = char.IsDigit(x[ix]);
                if (bDigits != char.IsDigit(y[iy]))
                {
                    return string.Compare(x, ix, y, iy, 1, StringComparison.OrdinalIgnoreCase);
                }

                while (ix < x.Length && char.IsDigit(x[ix]) == bDigits) ix++;
                while (iy < y.Length && char.IsDigit(y[iy]) == bDigits) iy++;

                int result;
                if (bDigits)
                {
                    // Leading zeros do not count; a longer run of significant digits is larger.
                    string digitsX = x.Substring(startX, ix - startX).TrimStart('0');
                    string digitsY = y.Substring(startY, iy - startY).TrimStart('0');
                    result = digitsX.Length != digitsY.Length
                        ? digitsX.Length.CompareTo(digitsY.Length)
                        : string.CompareOrdinal(digitsX, digitsY);
                }
                else
                {
                    result = string.Compare(x.Substring(startX, ix - startX), y.Substring(startY, iy - startY), StringComparison.OrdinalIgnoreCase);
                }

                if (result != 0)
                {
                    return result;
                }
            }

            return (x.Length - ix).CompareTo(y.Length - iy);
        }
    }
}
