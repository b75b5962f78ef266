/*
 * Timed focus attention event that adds a region-of-interest geometry.
 */
namespace GuiClr.App.FocusAttention
{
    public interface IFocusAttentionSnapshotEvent : IFocusAttentionTimedEvent
    {
        IRoiGeometry Roi { get; }
    }
}
