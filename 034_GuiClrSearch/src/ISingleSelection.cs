namespace GuiClr.Search
{
    /// <summary>
    /// Marks a facet whose tags are picked one at a time (FacetSelectionModeConverter gives such a
    /// facet single selection).
    /// </summary>
    public interface ISingleSelection
    {
    }
}
