namespace GuiClr.Search
{
    /// <summary>
    /// What an appearance search matches on: the whole appearance, or the face only (identity
    /// search).
    /// </summary>
    public enum AppearanceSearchType
    {
        Search,
        Face
    }
}
