using System.Runtime.InteropServices;
using std;

namespace Owl
{
    /// <summary>
    /// The text for a native string key, formatted with the arguments fed through %: the same
    /// formatter as EagleClr.Detail.ScopedFmt, over the text EagleClr.Localization gives the key.
    /// </summary>
    unsafe partial class LocalizationHelper
    {
        public LocalizationHelper(o* key)
        {
            string text = EagleClr.Localization.GetUnprocessedString(StringOps.StdStringToSystemString(key));
            m_pFormatter = (Formatter*)NativeMethods.NewFormatter(text);
        }

        ~LocalizationHelper()
        {
            Dispose(false);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            var pFormatter = (EagleClr.Detail.Formatter*)m_pFormatter;
            NativeMethods.DeleteFormatter(ref pFormatter);
            m_pFormatter = null;
        }

        public override string ToString()
        {
            return NativeMethods.FormatterText((EagleClr.Detail.Formatter*)m_pFormatter);
        }
    }
}
