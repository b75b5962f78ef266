namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// Contains event data from detection, analytics and classification to perform behavior on the
    /// client.
    /// </summary>
    public interface IFocusAttentionAnalyticEvent
    {
        /// <summary>
        /// Id of the tracked object from the analytics, used to link events for the same object.
        /// </summary>
        uint ObjectId { get; }
    }
}
