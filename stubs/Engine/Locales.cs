// Stand-in for the native client engine's localization tables behind GuiClr.App.LocalizationHelper
// (the engine is a host program that is not rebuilt here; see README). The engine listed the
// languages it had string tables for; the tables are not part of these sources (a key stands for its
// own text), so no language is listed and the client settings offer only the automatic choice.
using System.Collections.Generic;

namespace GuiClr.App
{
    /// <summary>
    /// A language the client can be shown in: its name and its locale code.
    /// </summary>
    public struct LocaleInfo_t
    {
        public string pName;
        public string pCode;
    }

    public partial class LocalizationHelper
    {
        public static IEnumerable<LocaleInfo_t> AvailableLocales
        {
            get { return new LocaleInfo_t[0]; }
        }
    }
}
