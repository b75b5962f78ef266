namespace GuiClr.Search.Thumbnails
{
    /// <summary>
    /// An identity result that is only a door event (a badge swipe), with no analytic match.
    /// </summary>
    public interface INonAnalyticIdentityItem : IIdentityResultItem
    {
    }
}
