using System.Windows;

namespace GuiClr.ImagePanel
{
	/// <summary>
	/// Image panel for export that follows the video control's input region and panel region
	/// separately.
	/// </summary>
	public class ExportImagePanel : ImagePanel
    {
		protected override bool ShouldApplyRotationOnMetadataUpdate_(App.IMetadata metadata)
		{
			// Rotation is applied only with a set input region, a pending rotation, and metadata
			// from this panel's own device.
			return (m_vc.InputRoi != Rect.Empty) && m_applyRotatedRoiOnUpdate.HasValue && metadata.SourceName == DeviceId.DeviceIdString;
		}

		/// <summary>
		/// The VideoControl's blue region of interest (ROI) does not directly
		/// mirror the ImagePanel's ROI.  Instead it can set InputRoi to request a more specific
		/// region of interest in the device while preserving the ability to coerce the
		/// region of interest into the appropriate region without shrinking after a pan
		/// or zoom.
		/// </summary>
		protected override void AttachToVCRoiChanges_()
		{
			m_vc.RoiChanged += RoiChanged_;
			m_vc.PanelRoiChanged += PanelRoiChanged_;
		}

		protected override void DetachVCRoiChanges_()
		{
			m_vc.RoiChanged -= RoiChanged_;
			m_vc.PanelRoiChanged -= PanelRoiChanged_;
		}

		private void RoiChanged_()
		{
			SetCurrentValue(InputRoiProperty, m_vc.InputRoi);
			// Both handlers raise the input region event, so listeners also hear about panel
			// region changes.
			RaiseInputRoiChanged_();
		}

		private void PanelRoiChanged_()
		{
			SetCurrentValue(RoiProperty, m_vc.Roi);
			RaiseInputRoiChanged_();
		}
	}
}
