using System.Runtime.InteropServices;
using Owl;
using std;

namespace NativeBridge;

/// <summary>
/// The text for a native string key, formatted with the arguments fed through %: the formatter of
/// EagleClr.Detail.ScopedFmt over the text EagleClr.Localization gives the key (as Owl's helper).
/// </summary>
internal unsafe partial class LocalizationHelper
{
    public LocalizationHelper(NativeStringBuffer* key)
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
