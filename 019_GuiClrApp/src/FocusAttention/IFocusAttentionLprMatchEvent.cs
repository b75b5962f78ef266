namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// A generic snapshot event with additional information for LPE match event.
    /// </summary>
    public interface IFocusAttentionLprMatchEvent : IFocusAttentionSnapshotEvent
    {
        /// <summary>
        /// The watch-list plate that was matched, as opposed to the plate that was read.
        /// </summary>
        string ReferencePlateString { get; }

        string WatchListName { get; }
    }
}
