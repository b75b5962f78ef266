/*
 * Maps license-plate region codes such as "eu" to localized display names and back, for showing
 * regions in a setup interface. Assigning RegionCodesToTranslate rebuilds two paired dictionaries
 * from the static key table, and the two lookup methods read those dictionaries. Until codes are
 * assigned, both lookups return their input unchanged.
 */
using EagleClr;
using System.Collections.Generic;

namespace GuiClr.Setup {
    public class LprContextTranslator {
        /// <summary>
        /// For more information about ALPR regions, see:
        /// https://doc.openalpr.com/api/cloud/#countryRegion
        /// </summary>
        private static readonly Dictionary<string, string> k_contextLocalizationStrings = new Dictionary<string, string> {
            { "eu", "LprRegionEurope" },
            { "us", "LprRegionNorthAmerica" },
            { "ae", "LprRegionUae" },
            { "ar", "LprRegionArgentina" },
            { "au", "LprRegionAustralia" },
            { "cn", "LprRegionChina" },
            { "in", "LprRegionIndia" },
            { "id", "LprRegionIndonesia" },
            { "jp", "LprRegionJapan" },
            { "sa", "LprRegionSaudiArabia" },
            { "th", "LprRegionThailand" },
            { "za", "LprRegionSouthAfrica" },
            { "br", "LprRegionBrazil" },
            { "nz", "LprRegionNewZealand" },
            { "gb", "LprRegionUnitedKingdom" },
            { "kr", "LprRegionSouthKorea" },
            { "middleeast", "LprRegionMiddleEast" },
            { "ru", "LprRegionRussia" }
        };

        /// <summary>
        /// Forward map, holding only codes that were supplied and also appear in the static table.
        /// </summary>
        private Dictionary<string, string> m_localizedRegionByRegionCode = new Dictionary<string, string>();
        /// <summary>
        /// Reverse map; if two codes localize to the same text, the later code wins here.
        /// </summary>
        private Dictionary<string, string> m_regionCodesByLocalizedRegion = new Dictionary<string, string>();

        /// <summary>
        /// Write-only; each assignment discards the previous mappings, so the result reflects only
        /// the latest set.
        /// </summary>
        public IEnumerable<string> RegionCodesToTranslate {
            set {
                m_localizedRegionByRegionCode.Clear();
                m_regionCodesByLocalizedRegion.Clear();
                foreach (var customRegion in value) {
                    // Unknown codes are skipped, so "xx" gets no entry and later translates to
                    // itself.
                    if (k_contextLocalizationStrings.ContainsKey(customRegion)) {
                        var lprRegion = (string)Localization.GetString(k_contextLocalizationStrings[customRegion]);
                        m_localizedRegionByRegionCode[customRegion] = lprRegion;
                        m_regionCodesByLocalizedRegion[lprRegion] = customRegion;
                    }
                }
            }
        }

        /// <summary>
        /// Unmapped codes pass through unchanged; a null code throws ArgumentNullException from
        /// ContainsKey.
        /// </summary>
        public string ToLocalizedString(string regionCode) {
            if (m_localizedRegionByRegionCode.ContainsKey(regionCode)) {
                return m_localizedRegionByRegionCode[regionCode];
            }

            return regionCode;
        }

        /// <summary>
        /// Unmapped text is returned as given, so free-typed codes survive a round trip.
        /// </summary>
        public string ToRegionCode(string localizedString) {
            if (m_regionCodesByLocalizedRegion.ContainsKey(localizedString)) {
                return m_regionCodesByLocalizedRegion[localizedString];
            }

            return localizedString;
        }
    }
}
