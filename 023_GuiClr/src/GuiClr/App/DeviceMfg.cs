namespace GuiClr.App
{
    /// <summary>
    /// Device manufacturer enumeration should be used when a manufacturer needs to be
    /// stored persistently or otherwise stored outside Eagle as it is immutable.
    /// Since this enumeration could increase over time, appropriate code should be
    /// implemented to handle an unknown device manufacturer.
    /// </summary>
    public enum DeviceMfg
    {
        /// <summary>
        /// Persisted values are fixed, so never renumber them; only append new ones.
        /// </summary>
        Unknown = 0,
        Galrarel = 1,
        Axis = 2,
        Sony = 3,
        Panasonic = 4,
        Pelco = 5,
        Bosch = 6,
        Arecont = 7,
        Lantronix = 8,
        Samsung = 9,
        Sanyo = 10,
        Mobotix = 11,
        VideoIq = 12,
        Acti = 13,
        Dallmeier = 14,
        IqEye = 15,
        Moxa = 16,
        VideoIqRialto = 17,
        Edesix = 18,
        PritatroSolutions = 19,
        /// <summary>
        /// Data read back may hold a value above this, so unknown manufacturers must still be
        /// handled.
        /// </summary>
        ToaCorporation = 20,
        // The arbitrary events page's (021) maker, which no member here names (a free value).
        Natus = 21
    }
}
