/*
 * Face card for a watch-list match that raises no alarm, so HasAlarm is false. Image loading comes
 * from the face card, and replay, export and other actions come from the base card.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.ViewWindow.FocusAttention
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Reviewed. Suppression is OK here.")]
    public class FocusAttentionFaceMatchCard : FocusAttentionFaceCard
    {
        public FocusAttentionFaceMatchCard(
            IFocusAttentionFaceMatchEvent faceMatchEvent,
            IFaceWatchListManager faceWatchListManager,
            GuiManager guiManager,
            IRoiImageRequestorFactory roiImageRequestorFactory)
            : base(faceMatchEvent, faceWatchListManager, guiManager, roiImageRequestorFactory)
        {
        }

        public override bool HasAlarm
        {
            get { return false; }
        }
    }
}
