/*
 * Snapshot card for license plate watch-list matches. It never reports an alarm, and its panel
 * text combines the converted reference plate, the event name and the watch-list name.
 */
using System;
using System.Text;
using GuiClr.App.FocusAttention;
using GuiClr.App;
using GuiClr.App.Search;
using GuiClr.Conv;

namespace GuiClr.ViewWindow.FocusAttention
{
    public class FocusAttentionLprMatchCard : FocusAttentionSnapshotCard
    {
        public FocusAttentionLprMatchCard(IFocusAttentionLprMatchEvent lprMatchEvent, GuiManager guiManager, IRoiImageRequestorFactory roiImageRequestorFactory )
            :base ( lprMatchEvent, guiManager, roiImageRequestorFactory )
        {
            
        }

        /// <summary>
        /// Plate matches never count as alarms on this card.
        /// </summary>
        public override bool HasAlarm
        {
            get
            {
                return false;
            }
        }

        protected override string GetViewPanelText_ () 
        {
            var lprEvent = EventDetails as IFocusAttentionLprMatchEvent;
            // Throws rather than formatting missing fields if the base was given another event
            // type.
            if ( lprEvent == null )
            {
                throw new InvalidOperationException("EventDetails must be an IFocusAttentionLprMatchEvent");
            }

            // Produces the plate, then the event name in parentheses, then the watch-list name on
            // a new line.
            return string.Format("{0} ({1})\n {2}",
                SingletonConverter<LicensePlateStringConverter>.Instance.Convert(lprEvent.ReferencePlateString, null, null, null),
                lprEvent.GetEventName(),
                lprEvent.WatchListName
                );
        }
    }
}
