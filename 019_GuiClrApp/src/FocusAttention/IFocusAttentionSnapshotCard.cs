/*
 * Focus attention card with in-view status and an ROI image requestor.
 */
using GuiClr.App.Search;
using GuiClr.Controls;

namespace GuiClr.App.FocusAttention
{
    public interface IFocusAttentionSnapshotCard : IFocusAttentionCard, IIsInView
    {
        IRoiImageRequestor RoiImageRequestor { get; }
    }
}
