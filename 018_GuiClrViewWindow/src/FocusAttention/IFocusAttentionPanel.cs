/*
 * Extends the image panel's focus attention panel with view panel behaviour, adding alarms, image
 * panels and the ending of events.
 */
using GuiClr.ImagePanel.FocusAttention;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.ViewWindow.FocusAttention.Events;

namespace GuiClr.ViewWindow.FocusAttention
{
    public interface IFocusAttentionPanel : GuiClr.ImagePanel.FocusAttention.IFocusAttentionPanel, IViewPanel
    {
        void AddAlarm(AlarmEvent alarm);
        /// <summary>
        /// Callers that omit bInsertDuplicates pass false.
        /// </summary>
        void AddImagePanel(IChildPanel newPanel, bool bInsertDuplicates = false);
        void EndEvent(IFocusAttentionEvent endEvent);
    }
}
