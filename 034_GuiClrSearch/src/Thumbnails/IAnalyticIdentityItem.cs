namespace GuiClr.Search.Thumbnails
{
    /// <summary>
    /// An identity result found by video analytics (a face matched to the badge holder).
    /// </summary>
    public interface IAnalyticIdentityItem : IIdentityResultItem
    {
    }
}
