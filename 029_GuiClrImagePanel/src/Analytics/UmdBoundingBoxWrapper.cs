/*
 * Shows one UMD object's box on the bounding box overlay. Each update copies the render info's box
 * onto the box visual, picks the box's style from the overlay view's resources, and adds or drops
 * a UMD icon. With the debug overlay off, every box shares one style. With it on, the style
 * follows the box's anomaly type.
 */
using GuiClr.App;
using System.Windows;

namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// UMD bounding box wrapper.
	/// </summary>
	public class UmdBoundingBoxWrapper : BoundingBoxWrapperWithIcon<UmdBoundingBoxRenderInfo>
	{
		/// <summary>
		/// UMD resource keys.
		/// </summary>
		private static readonly string k_umdBoundingBoxStyleKey = "UmdBoundingBox";
		/// <summary>
		/// Debug styles, one for each of direction, speed, presence and absence, are used only
		/// while the debug overlay is on; the unknown style covers any other anomaly type.
		/// </summary>
		private static readonly string k_umdBoundingBoxDebugDirectionStyleKey = "UmdBoundingBoxDebugDirection";
		private static readonly string k_umdBoundingBoxDebugSpeedStyleKey = "UmdBoundingBoxDebugSpeed";
		private static readonly string k_umdBoundingBoxDebugPresenceStyleKey = "UmdBoundingBoxDebugPresence";
		private static readonly string k_umdBoundingBoxDebugAbsenceStyleKey = "UmdBoundingBoxDebugAbsence";
		private static readonly string k_umdBoundingBoxDebugUnknownStyleKey = "UmdBoundingBoxDebugUnknown";
		private static readonly string k_umdBoundingBoxIconStyleKey = "UmdBoundingBoxIcon";

        /// <summary>
        /// Initializes a new instance of the <see cref="UmdBoundingBoxWrapper" /> class.
        /// </summary>
        /// <param name="overlayView">Reference to the bounding box overlay view.</param>
        public UmdBoundingBoxWrapper(BoundingBoxOverlayView overlayView) : base(overlayView) { }

		/// <summary>
		/// Update the bounding box control.
		/// </summary>
		protected override void UpdateBoundingBox_()
        {
            base.UpdateBoundingBox_();
            BoundingBox.Box = RenderInfo.Box;
            // Outside debug mode the anomaly type is never read, so every UMD box looks the same.
            if (!m_overlayDataContext.IsDebugOverlayEnabled)
            {
                // FindResource throws when no resource has the key, and the as cast leaves the
                // style null if the resource found is not a Style.
                BoundingBox.Style = m_overlayView.FindResource(k_umdBoundingBoxStyleKey) as Style;
            }
            else
            {
                if (RenderInfo.DerivedBoxInfo.AnomalyType == AnomalyType.Direction)
                {
                    BoundingBox.Style = m_overlayView.FindResource(k_umdBoundingBoxDebugDirectionStyleKey) as Style;
                }
				else if (RenderInfo.DerivedBoxInfo.AnomalyType == AnomalyType.Speed)
				{
					BoundingBox.Style = m_overlayView.FindResource(k_umdBoundingBoxDebugSpeedStyleKey) as Style;
				}
				else if (RenderInfo.DerivedBoxInfo.AnomalyType == AnomalyType.Presence)
				{
					BoundingBox.Style = m_overlayView.FindResource(k_umdBoundingBoxDebugPresenceStyleKey) as Style;
				}
				else if (RenderInfo.DerivedBoxInfo.AnomalyType == AnomalyType.Absence)
				{
					BoundingBox.Style = m_overlayView.FindResource(k_umdBoundingBoxDebugAbsenceStyleKey) as Style;
				}
				else
				{
					BoundingBox.Style = m_overlayView.FindResource(k_umdBoundingBoxDebugUnknownStyleKey) as Style;
				}
            }

            // A new icon is created on every update while ShowIcon holds. Its box and style are
            // set after the assignment because they go through the Icon property.
            if (RenderInfo.ShowIcon)
            {
                Icon = GetIcon_();
                Icon.Box = GetIconBox_();
                Icon.Style = m_overlayView.FindResource(k_umdBoundingBoxIconStyleKey) as Style;
            }
            else
            {
                // Setting Icon to null drops any icon set by an earlier update once the render
                // info stops asking for one.
                Icon = null;
            }
        }

        /// <summary>
        /// Creates the UMD icon.
        /// </summary>
        /// <returns>UMD icon control.</returns>
        protected override BoundingBoxIcon GetIcon_() { return new BoundingBoxUmdIcon(); }
    }
}
