using System.Collections.Generic;
using GuiClr.App.Helpers;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Helper for url manipulations of the maps.
    /// </summary>
    public class ViewModelUrlHelper
    {
        /// <summary>
        /// Maps each mode to the fragment appended to the validated base URL; creation opens the
        /// map page's root.
        /// </summary>
        public ViewModelUrlHelper(ValidUrlResult validUrl)
        {
            m_modeUrlExtension = new Dictionary<MapMode, string>
            {
                { MapMode.Create, "#/" },
                { MapMode.Edit, "#/edit" },
                { MapMode.Monitor, "#/monitor" }
            };
            m_validUrlResult = validUrl.Result;
        }

        /// <exception cref="KeyNotFoundException"></exception>
        public string UrlExtensionForMode(MapMode modeSelected)
        {
            // A mode missing from the table throws KeyNotFoundException.
            return m_validUrlResult + m_modeUrlExtension[modeSelected];
        }

        private Dictionary<MapMode, string> m_modeUrlExtension;
        private readonly string m_validUrlResult;
    }
}
