/*
 * Shows one UMD cell's box on the bounding box overlay, with no icon. Each update copies the
 * render info's box onto the box visual. It then picks the style by anomaly type from the overlay
 * view's resources, whether or not the debug overlay is on. Any type other than direction, speed,
 * presence or absence gets the unknown style.
 */
using GuiClr.App;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// UMD cell bounding box wrapper.
	/// </summary>
	public class UmdCellBoundingBoxWrapper : BoundingBoxWrapper<UmdCellBoundingBoxRenderInfo>
	{
		/// <summary>
		/// UMD cell resource keys.
		/// </summary>
		private static readonly string k_umdCellBoundingBoxDebugDirectionStyleKey = "UmdCellBoundingBoxDebugDirection";
		/// <summary>
		/// Styles keyed by anomaly type, looked up in the overlay view's resources on each update.
		/// </summary>
		private static readonly string k_umdCellBoundingBoxDebugSpeedStyleKey = "UmdCellBoundingBoxDebugSpeed";
		private static readonly string k_umdCellBoundingBoxDebugPresenceStyleKey = "UmdCellBoundingBoxDebugPresence";
		private static readonly string k_umdCellBoundingBoxDebugAbsenceStyleKey = "UmdCellBoundingBoxDebugAbsence";
		private static readonly string k_umdCellBoundingBoxDebugUnknownStyleKey = "UmdCellBoundingBoxDebugUnknown";

		/// <summary>
		/// Initializes a new instance of the <see cref="UmdCellBoundingBoxWrapper" /> class.
		/// </summary>
		/// <param name="overlayView">Reference to the bounding box overlay view.</param>
		public UmdCellBoundingBoxWrapper(BoundingBoxOverlayView overlayView) : base(overlayView) { }

		/// <summary>
		/// Update the bounding box control.
		/// </summary>
		protected override void UpdateBoundingBox_()
        {
            base.UpdateBoundingBox_();
            BoundingBox.Box = RenderInfo.Box;
            // No debug overlay check is made here, so cells always carry a per-type style.
            // FindResource throws if a key is missing.
            if (RenderInfo.DerivedBoxInfo.AnomalyType == AnomalyType.Direction)
            {
                BoundingBox.Style = m_overlayView.FindResource(k_umdCellBoundingBoxDebugDirectionStyleKey) as Style;
            }
            else if (RenderInfo.DerivedBoxInfo.AnomalyType == AnomalyType.Speed)
            {
                BoundingBox.Style = m_overlayView.FindResource(k_umdCellBoundingBoxDebugSpeedStyleKey) as Style;
            }
            else if (RenderInfo.DerivedBoxInfo.AnomalyType == AnomalyType.Presence)
            {
                BoundingBox.Style = m_overlayView.FindResource(k_umdCellBoundingBoxDebugPresenceStyleKey) as Style;
            }
            else if (RenderInfo.DerivedBoxInfo.AnomalyType == AnomalyType.Absence)
            {
                BoundingBox.Style = m_overlayView.FindResource(k_umdCellBoundingBoxDebugAbsenceStyleKey) as Style;
            }
            else
            {
                // Reached for any anomaly type not matched above.
                BoundingBox.Style = m_overlayView.FindResource(k_umdCellBoundingBoxDebugUnknownStyleKey) as Style;
            }
        }
    }
}
