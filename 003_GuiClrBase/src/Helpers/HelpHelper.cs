namespace GuiClr.Base.Helpers
{
    using EagleClr;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// Abstracts help functionality.
    /// </summary>
    public class HelpHelper
    {
        /// <summary>
        /// Launches the application help framework with the specified
        /// name of a .chm file.
        /// </summary>
        /// <param name="pChmBase">The name of the .chm file that should be loaded,
        /// without the .chm part of the name.</param>
        /// <returns><c>true</c> if the help framework was successfully loaded, 
        /// <c>false</c> otherwise.</returns>
        public static Boolean LaunchHelp(String pChmBase)
        {
            // Lookup goes from most specific to least: with base "Guide", locale "de-DE" and
            // language "de" the order is Guide_de-DE.chm, Guide_de.chm, Guide.chm.
            String pHome = FileSystem.Home;

            String pChmExt = ".chm";

            String pCulture = Localization.Locale;
            String pLang = Localization.Language;

            List<String> pCandidates = new List<String>();

            // Create a list of the supported file versions that we want to
            // check for, most specialized file first.
            if (!String.IsNullOrEmpty(pCulture))
            {
                // Empty locale or language values are skipped, so the plain file is always the
                // last candidate.
                pCandidates.Add(pChmBase + "_" + pCulture + pChmExt);
            }
            if (!String.IsNullOrEmpty(pLang))
            {
                pCandidates.Add(pChmBase + "_" + pLang + pChmExt);
            }

            pCandidates.Add(pChmBase + pChmExt);

            // Find the first file that exists in the location.
            Boolean bLaunched = false;
            foreach (String pCandidate in pCandidates)
            {
                String pFilePath = Path.Combine(pHome, pCandidate);

                if (File.Exists(pFilePath))
                {
                    try
                    {
                        // A candidate that exists but throws on opening is skipped, and the next
                        // one is tried.
                        Help.ShowHelp(null, pFilePath);

                        bLaunched = true;

                        break;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return bLaunched;
        }
    };
}
