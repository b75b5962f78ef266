/*
 * Render data for a temperature box whose icon is always shown, with the object id as text only
 * when the debug overlay is on.
 */
using System.Windows;
using GuiClr.App;

namespace GuiClr.ImagePanel.Analytics
{
    public class TemperatureBoundingBoxRenderInfo : BoundingBoxRenderInfo<TemperatureBoundingBoxInfo>, IShowIcon
    {
        public TemperatureBoundingBoxRenderInfo(IBoundingBoxOverlay boundingBoxOverlay, TemperatureBoundingBoxInfo boxInfo,
            Rect transformedBox) : base(boundingBoxOverlay, boxInfo, transformedBox)
        {
            this.Text = m_overlay.IsDebugOverlayEnabled ? this.DerivedBoxInfo.ObjectId.ToString() : null;
        }

        /// <summary>
        /// Fixed at true, so the wrapper builds an icon on every update of a temperature box.
        /// </summary>
        public bool ShowIcon => true;
    }
}
