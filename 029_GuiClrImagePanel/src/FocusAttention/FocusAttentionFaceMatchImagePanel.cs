/*
 * Shows a face-match focus-attention event. At construction, and whenever the event details
 * change, it asks the watch-list manager for the reference face image named by the event's
 * reference face id. When the callback reports Ok, it stores the bytes in ReferenceImage, which
 * raises a property change, and copies them onto the event. The snapshot loading in the base class
 * runs only when the constructor flag asks for a recorded snapshot.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;
using EagleClr;
using System;

namespace GuiClr.ImagePanel.FocusAttention
{
	public class FocusAttentionFaceMatchImagePanel : FocusAttentionSnapshotImagePanel
	{
		#region Public Members

		public FocusAttentionFaceMatchImagePanel(IFocusAttentionEvent eventDetails, IRoiImageRequestorFactory roiImageRequestorFactory, IFaceWatchListManager faceWatchListManager, bool shouldRequestRecordedSnapshot, bool shouldShowOverlays = true)
			: base(eventDetails, roiImageRequestorFactory, shouldShowOverlays)
		{
			m_faceWatchListManager = faceWatchListManager ?? throw new ArgumentNullException(nameof(faceWatchListManager));
			m_shouldRequestRecordedSnapshot = shouldRequestRecordedSnapshot;

			// This runs after both fields are assigned, so the watch-list request and the snapshot
			// flag are available; earlier, the manager would be null and the flag false.
			OnEventDetailsChanged_();
		}

		public byte[] ReferenceImage
		{
			get { return m_referenceImage; }
			private set
			{
				m_referenceImage = value;
				NotifyPropertyChanged_();
			}
		}

		#endregion // Public Members

		#region Protected Members

		protected override void OnEventDetailsChanged_()
		{
			// Only face-match events carry a reference face id; other event types skip the image
			// request.
			if ((EventDetails as IFocusAttentionFaceMatchEvent) is IFocusAttentionFaceMatchEvent faceMatchEvent)
			{
				m_faceWatchListManager?.GetFaceWatchListImage(faceMatchEvent.ReferenceFaceGid, OnGetFaceWatchListImageResponse_);
			}

			// When the flag is false, the base never creates or loads a ROI image requestor, so
			// only the reference image is shown.
			if (m_shouldRequestRecordedSnapshot)
			{
				base.OnEventDetailsChanged_();
			}
		}

		#endregion // Protected Members

		#region Private Members

		/// <summary>
		/// Callback for GetFaceWatchListImage; on any error other than Ok nothing changes, so an
		/// earlier reference image stays in place.
		/// </summary>
		private void OnGetFaceWatchListImageResponse_(Error error, byte[] referenceImage)
		{
			if (error == Error.Ok)
			{
				ReferenceImage = referenceImage;

				if ((EventDetails as IFocusAttentionFaceMatchEvent) is IFocusAttentionFaceMatchEvent faceMatchEvent)
				{
					faceMatchEvent.SetReferenceImage(referenceImage);
				}
			}
		}

		private readonly IFaceWatchListManager m_faceWatchListManager;
		private byte[] m_referenceImage;
		private bool m_shouldRequestRecordedSnapshot;

		#endregion // Private Members
	}
}
