namespace GuiClr.App.Helpers
{
    /// <summary>
    /// Indicates how the map view should be operating.
    /// These values are used in the UI so the enum value name should not be changed without updating
    /// the strings in the resource dictionaries.
    /// </summary>
    public enum MapMode
    {
        /// <summary>
        /// The names are shown in the UI through resource strings, so renaming one breaks the
        /// lookup.
        /// </summary>
        Monitor,
        Edit,
        Create
    }
}
