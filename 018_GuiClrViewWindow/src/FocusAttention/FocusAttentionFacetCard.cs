/*
 * Snapshot card for a facet event with no alarm; it passes its arguments to the base card and
 * reports HasAlarm as false.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;

namespace GuiClr.ViewWindow.FocusAttention
{
    public class FocusAttentionFacetCard : FocusAttentionSnapshotCard
    {
        public FocusAttentionFacetCard(
            IFocusAttentionFacetEvent facetEvent,
            GuiManager guiManager,
            IRoiImageRequestorFactory roiImageRequestorFactory)
        : base(facetEvent, guiManager, roiImageRequestorFactory)
        {
        }

        public override bool HasAlarm
        {
            get { return false; }
        }
    }

}
