namespace GuiClr.App.Enums
{
    /// <summary>
    /// Unknown is 0 so that a licence which was never loaded is not read as a real tier.
    /// </summary>
    public enum SiteLicenses
    {
        Unknown,
        Core,
        Standard,
        ES,
        Enterprise,

        /// <summary>
        /// The names the data-tracking context gives the two lowest tiers.
        /// </summary>
        Lite = Core,
        Basic = Standard
    }
}
