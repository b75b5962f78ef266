/*
 * ImagePanel whose analytics overlay is an AnalyticsOverlayConfiguration, built from the client
 * settings, the system catalog, the panel's existing overlays and a new DeadZoneOverlay.
 */
using EagleCs;

using GuiClr.ImagePanel.Analytics;

namespace GuiClr.ImagePanel
{
	public class ImagePanelAnalyticsConfiguration : ImagePanel
	{
		protected override AnalyticsOverlayBase CreateAnalyticsOverlay()
		{
			return new AnalyticsOverlayConfiguration(
				this, App.GuiManager.Instance.ClientSettingsManager, App.GuiManager.Instance.SystemCatalog,
				m_boundingBoxOverlay, m_boundingBoxBlurringOverlay,
				m_distanceOverlay, m_dimmingOverlay, new DeadZoneOverlay(this));
		}
	}
}
