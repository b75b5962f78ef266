/*
 * Translates region codes to localized display names and back, for the codes chosen through
 * RegionCodesToTranslate. Three static tables drive it: canonical codes to localization keys,
 * alternate codes to canonical codes, and a few codes to keys from a previous version of the
 * names. Setting the code list rebuilds four instance dictionaries, one forward and one reverse
 * for each key table. Both lookup methods read only those dictionaries plus the alias table. Codes
 * or text that match nothing are returned unchanged, so unknown values still display as something.
 */
using System.Collections.Generic;
using EagleClr;

namespace GuiClr.App
{
    public class LprContextTranslator
    {
        public LprContextTranslator()
        {
        }

        /// <summary>
        /// Write-only. Each assignment replaces the previous translation set entirely instead of
        /// adding to it.
        /// </summary>
        public IEnumerable<string> RegionCodesToTranslate
        {
            set
            {
                // Clear stale state
                m_localizedRegionByRegionCode.Clear();
                m_regionCodesByLocalizedRegion.Clear();
                m_prevVersionlocalizedRegionByRegionCode.Clear();
                m_prevVersionRegionCodesByLocalizedRegion.Clear();

                // Create a mapping dictionary of the requested contexts if they are supported
                foreach (var context in value)
                {
                    // Codes missing from the canonical table get no primary entry, so an alias
                    // such as "deu" placed in the list is skipped here.
                    if (k_contextLocalizationStrings.TryGetValue(context, out var locString))
                    {
                        var localizedRegion = (string)Localization.GetString(locString);

                        m_localizedRegionByRegionCode[context] = localizedRegion;
                        // If two codes localize to the same text, the reverse map keeps the later
                        // code.
                        m_regionCodesByLocalizedRegion[localizedRegion] = context;
                    }

                    // This check is independent of the canonical one. "ae" and "sa" are not
                    // canonical keys, so passing them fills only the previous-version maps.
                    if (k_prevVersionContextLocalizationStrings.TryGetValue(context, out locString))
                    {
                        var localizedRegion = (string)Localization.GetString(locString);

                        m_prevVersionlocalizedRegionByRegionCode[context] = localizedRegion;
                        m_prevVersionRegionCodesByLocalizedRegion[localizedRegion] = context;
                    }
                }
            }
        }

        /// <summary>
        /// Looks up a display name for a code, returning the code itself when no name is
        /// registered.
        /// </summary>
        public string ToLocalizedString(string regionCode, bool supportAliases = true)
        {
            var region = regionCode;

            _ = GuiManager.Instance;

            // With aliases on, an alternate code is first turned into its canonical one, so "deu"
            // becomes "eu". No alias key is itself canonical, so canonical codes pass through
            // unchanged.
            if (supportAliases)
            {
                if (!k_contextAliasStrings.TryGetValue(regionCode, out region))
                {
                    region = regionCode;
                }
            }
            else
            {
                // With aliases off, a registered previous-version name wins: "ae" returns its
                // older localized name. Otherwise the raw code is tried in the canonical map.
                if (m_prevVersionlocalizedRegionByRegionCode.TryGetValue(regionCode, out var localizedPrevVersion))
                {
                    return localizedPrevVersion;
                }
            }

            if (m_localizedRegionByRegionCode.TryGetValue(region, out var localizedRegion))
            {
                return localizedRegion;
            }

            // If we don't recognize that context, return as-is.
            return region ?? regionCode;
        }

        /// <summary>
        /// Reverses ToLocalizedString using the maps built by the setter. It can only yield codes
        /// from the list given to RegionCodesToTranslate, or the input itself.
        /// </summary>
        public string ToRegionCode(string localizedString)
        {
            // Before considering the alias version, take care of any "collisions" - strings that could be mapped to an old region and a recognized alias.
            if (m_prevVersionRegionCodesByLocalizedRegion.TryGetValue(localizedString, out var prevVersionRegionCode))
            {
                return prevVersionRegionCode;
            }

            if (m_regionCodesByLocalizedRegion.TryGetValue(localizedString, out var regionCode))
            {
                return regionCode;
            }

            // Unknown text is returned as given and treated as a raw code.
            return localizedString;
        }

        /// <summary>
        /// Canonical region codes mapped to localization keys; only these codes get a primary
        /// display name.
        /// </summary>
        private static readonly Dictionary<string, string> k_contextLocalizationStrings = new Dictionary<string, string>
        {
            { "eu", "LprRegionEurope" },
            { "us", "LprRegionUsa" },
            { "ar", "LprRegionArgentina" },
            { "au", "LprRegionAustralia" },
            { "cn", "LprRegionChina" },
            { "eg", "LprRegionEgypt" },
            { "in", "LprRegionIndia" },
            { "id", "LprRegionIndonesia" },
            { "jp", "LprRegionJapan" },
            { "th", "LprRegionThailand" },
            { "za", "LprRegionSouthAfrica" },
            { "br", "LprRegionBrazil" },
            { "nz", "LprRegionNewZealand" },
            { "gb", "LprRegionUnitedKingdom" },
            { "kr", "LprRegionSouthKorea" },
            { "middleeast", "LprRegionMiddleEast" },
            { "ru", "LprRegionRussia" },
            { "gcc", "LprRegionGulfCooperationCouncil" },
            { "my", "LprRegionMalaysia" },
            { "sg", "LprRegionSingapore" },
            { "il", "LprRegionIsrael" },
            { "iq", "LprRegionIraq" },
            { "ir", "LprRegionIran" },
            { "mx", "LprRegionMexico" },
            { "ca", "LprRegionCanada" },
        };

        /// <summary>
        /// Alternate codes (two-letter, three-letter and some full names), each mapped to a
        /// canonical code. Every target here is a key of k_contextLocalizationStrings, and no key
        /// here is itself canonical.
        /// </summary>
        private static readonly Dictionary<string, string> k_contextAliasStrings = new Dictionary<string, string>
        {
            { "arg", "ar" },
            { "aus", "au" },
            { "bra", "br" },
            { "chn", "cn" },
            { "ad", "eu" },
            { "al", "eu" },
            { "at", "eu" },
            { "ba", "eu" },
            { "be", "eu" },
            { "bg", "eu" },
            { "by", "eu" },
            { "ch", "eu" },
            { "cy", "eu" },
            { "cz", "eu" },
            { "de", "eu" },
            { "dk", "eu" },
            { "ee", "eu" },
            { "es", "eu" },
            { "fi", "eu" },
            { "fo", "eu" },
            { "fr", "eu" },
            { "gi", "eu" },
            { "gr", "eu" },
            { "hr", "eu" },
            { "hu", "eu" },
            { "ie", "eu" },
            { "im", "eu" },
            { "is", "eu" },
            { "it", "eu" },
            { "li", "eu" },
            { "lt", "eu" },
            { "lu", "eu" },
            { "lv", "eu" },
            { "mc", "eu" },
            { "md", "eu" },
            { "me", "eu" },
            { "mk", "eu" },
            { "mt", "eu" },
            { "nl", "eu" },
            { "no", "eu" },
            { "pl", "eu" },
            { "pt", "eu" },
            { "ro", "eu" },
            { "rs", "eu" },
            { "se", "eu" },
            { "si", "eu" },
            { "sk", "eu" },
            { "sm", "eu" },
            { "tr", "eu" },
            { "ua", "eu" },
            { "va", "eu" },
            { "alb", "eu" },
            { "and", "eu" },
            { "aut", "eu" },
            { "bel", "eu" },
            { "bgr", "eu" },
            { "bih", "eu" },
            { "blr", "eu" },
            { "che", "eu" },
            { "cyp", "eu" },
            { "cze", "eu" },
            { "deu", "eu" },
            { "dnk", "eu" },
            { "esp", "eu" },
            { "est", "eu" },
            { "fin", "eu" },
            { "fra", "eu" },
            { "fro", "eu" },
            { "gib", "eu" },
            { "grc", "eu" },
            { "hrv", "eu" },
            { "hun", "eu" },
            { "imn", "eu" },
            { "irl", "eu" },
            { "isl", "eu" },
            { "ita", "eu" },
            { "lie", "eu" },
            { "ltu", "eu" },
            { "lux", "eu" },
            { "lva", "eu" },
            { "mco", "eu" },
            { "mda", "eu" },
            { "mkd", "eu" },
            { "mlt", "eu" },
            { "mne", "eu" },
            { "nld", "eu" },
            { "nor", "eu" },
            { "pol", "eu" },
            { "prt", "eu" },
            { "rou", "eu" },
            { "rsb", "eu" },
            { "smr", "eu" },
            { "srb", "eu" },
            { "svk", "eu" },
            { "svn", "eu" },
            { "swe", "eu" },
            { "tur", "eu" },
            { "ukr", "eu" },
            { "vat", "eu" },
            { "xkx", "eu" },
            { "eur", "eu" },
            { "gbr", "gb" },
            { "bh", "gcc" },
            { "bhr", "gcc" },
            { "kw", "gcc" },
            { "kwt", "gcc" },
            { "om", "gcc" },
            { "omn", "gcc" },
            { "qa", "gcc" },
            { "qat", "gcc" },
            { "sa", "gcc" },
            { "sau", "gcc" },
            { "ae", "gcc" },
            { "are", "gcc" },
            { "idn", "id" },
            { "ind", "in" },
            { "jpn", "jp" },
            { "kor", "kr" },
            { "egy", "eg" },
            { "egypt", "eg" },
            { "irq", "iq" },
            { "iraq", "iq" },
            { "jo", "middleeast" },
            { "jor", "middleeast" },
            { "jordan", "middleeast" },
            { "lb", "middleeast" },
            { "lbn", "middleeast" },
            { "lebanon", "middleeast" },
            { "ye", "middleeast" },
            { "yem", "middleeast" },
            { "yemen", "middleeast" },
            { "mal", "my" },
            { "nzl", "nz" },
            { "am", "ru" },
            { "az", "ru" },
            { "ge", "ru" },
            { "kg", "ru" },
            { "kz", "ru" },
            { "uz", "ru" },
            { "rus", "ru" },
            { "arm", "ru" },
            { "aze", "ru" },
            { "geo", "ru" },
            { "kgz", "ru" },
            { "kaz", "ru" },
            { "uzb", "ru" },
            { "sgp", "sg" },
            { "tha", "th" },
            { "na", "us" },
            { "usa", "us" },
            { "zaf", "za" },
            { "isr", "il" },
            { "israel", "il" },
            { "irn", "ir" },
            { "mex", "mx" },
            { "can", "ca" },
        };

        /// <summary>
        /// Codes with a display name from a previous version. Both are also alias keys for "gcc",
        /// so with aliases on they show the combined region name instead.
        /// </summary>
        private static readonly Dictionary<string, string> k_prevVersionContextLocalizationStrings = new Dictionary<string, string>
        {
            { "ae", "OldLprRegionUae" },
            { "sa", "OldLprRegionSaudiArabia" },
        };

        /// <summary>
        /// Forward and reverse maps for the current translation set, rebuilt by the setter; the
        /// reverse map is keyed by localized text.
        /// </summary>
        private Dictionary<string, string> m_localizedRegionByRegionCode = new Dictionary<string, string>();
        private Dictionary<string, string> m_regionCodesByLocalizedRegion = new Dictionary<string, string>();

        /// <summary>
        /// Previous-version counterparts of the two maps above, consulted first when aliases are
        /// off and when translating text back.
        /// </summary>
        private Dictionary<string, string> m_prevVersionlocalizedRegionByRegionCode = new Dictionary<string, string>();
        private Dictionary<string, string> m_prevVersionRegionCodesByLocalizedRegion = new Dictionary<string, string>();
    }
}
