namespace GuiClr.App.FocusAttention
{
    /// <summary>
    /// Extends multiple interfaces to create a monstrosity that describes the whermatness of a
    /// face match event as well as a face match like event (e.g. moving body)
    /// </summary>
    public interface IFocusAttentionFaceMatchEvent : IFocusAttentionStartedSnapshotEvent, IFocusAttentionAnalyticEvent
    {
        /// <summary>
        /// The enrolled face that this event matched.
        /// </summary>
        FaceGid ReferenceFaceGid { get; }

        /// <summary>
        /// Image bytes for the reference face, loaded separately from the event.
        /// </summary>
        void SetReferenceImage(byte[] referenceImage);
    }
}
