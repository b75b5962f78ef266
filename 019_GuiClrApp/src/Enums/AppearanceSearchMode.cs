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
        Vehicles = vehicle,
        // The modes 034's appearance and identity tasks name: a vehicle search, the identity search
        // through the door devices; the others have values no server search type takes.
        VehicleSearch = vehicle,
        DevicesThrough = identity,
        FaceMatch = 4,
        CustomFacetedSearch = 5,
        Basic = 6,
        TwoStep = 7,
        Tattle = 8,
        Instant = 9
    }
}
