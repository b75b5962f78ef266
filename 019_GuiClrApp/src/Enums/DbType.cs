namespace GuiClr.App.Enums
{
    /// <summary>
    /// Enumeration of TqResultCatalogEntryGateway::DbType.
    /// </summary>
    public enum DbType
    {
        /// <summary>
        /// Values are server database type ids, not a sequence; 256 and 2081 must stay exact.
        /// </summary>
        Unknown = 0,
        SystemEvents = 256,
        AppearanceInfo = 2081
    }
}
