namespace GuiClr.App.Enums
{
    /// <summary>
    /// Enumeration of TqApsGetRecognitionLinksRequestGateway::AppearanceSearchType.
    /// </summary>
    public enum AppearanceSearchMode
    {
        /// <summary>
        /// Values must match the server's search type, so do not renumber them.
        /// </summary>
        person          = 0,

        vehicle         = 1,

        identity        = 2,

        uploadedImage   = 3,
        // The names 029's bounding box menu uses.
        People = person,
        Vehicles = vehicle
    }
}
