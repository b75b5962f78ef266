using System.Globalization;

namespace EagleClr.Detail
{
    /// <summary>
    /// A text being formatted: arguments fed with % fill its placeholders in turn, and the
    /// result is read as a string (see NativeMethods.NewFormatter).
    /// </summary>
    public partial class ScopedFmt
    {
        internal unsafe ScopedFmt(string text)
        {
            m_pFmt = NativeMethods.NewFormatter(text);
        }

        ~ScopedFmt()
        {
            Dispose(false);
        }

        public static unsafe ScopedFmt operator %(ScopedFmt pThis, string arg)
        {
            NativeMethods.FormatArgument(pThis.m_pFmt, arg);
            return pThis;
        }

        public static ScopedFmt operator %(ScopedFmt pThis, uint arg) => pThis % arg.ToString(CultureInfo.CurrentCulture);

        public static ScopedFmt operator %(ScopedFmt pThis, int arg) => pThis % arg.ToString(CultureInfo.CurrentCulture);

        public static ScopedFmt operator %(ScopedFmt pThis, long arg) => pThis % arg.ToString(CultureInfo.CurrentCulture);

        public static ScopedFmt operator %(ScopedFmt pThis, float arg) => pThis % arg.ToString(CultureInfo.CurrentCulture);

        public static ScopedFmt operator %(ScopedFmt pThis, double arg) => pThis % arg.ToString(CultureInfo.CurrentCulture);

        public static unsafe implicit operator string(ScopedFmt fmt)
        {
            return fmt == null ? null : NativeMethods.FormatterText(fmt.m_pFmt);
        }
    }
}
