/*
 * Base class for panels that show a snapshot image for a focus-attention event. Each time the
 * event details change to a snapshot event, it unloads any current ROI image requestor, creates a
 * new one from the injected factory, and loads it. The requestor is exposed through
 * RoiImageRequestor with change notification. Dispose disposes the requestor before the base.
 */
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;
using EagleClr;
using GuiClr.ImagePanel.Analytics;
using System;

namespace GuiClr.ImagePanel.FocusAttention
{
	public abstract class FocusAttentionSnapshotImagePanel : FocusAttentionImagePanel
	{
		#region Public Members

		public FocusAttentionSnapshotImagePanel(IFocusAttentionEvent eventDetails, IRoiImageRequestorFactory roiImageRequestorFactory, bool shouldShowOverlays = true)
			: base(eventDetails, shouldShowOverlays)
		{
			m_roiImageRequestorFactory = roiImageRequestorFactory ?? throw new ArgumentNullException(nameof(roiImageRequestorFactory));
		}

		#endregion

		#region Disposal

		public override void Dispose()
		{
			// Disposed before base.Dispose and then nulled, so bindings see the requestor go away.
			RoiImageRequestor?.Dispose();
			RoiImageRequestor = null;

			base.Dispose();
		}

		public IRoiImageRequestor RoiImageRequestor
		{
			get { return m_roiImageRequestor; }
			private set
			{
				m_roiImageRequestor = value;
				NotifyPropertyChanged_();
			}
		}

		#endregion

		#region Protected Members

		protected override void OnEventDetailsChanged_()
		{
			// Events that are not snapshot events keep the existing requestor.
			if ((EventDetails as IFocusAttentionSnapshotEvent) is IFocusAttentionSnapshotEvent snapshotEvent)
			{
				LoadSnapshotEvent_(snapshotEvent);
			}
		}

		#endregion // Protected Members

		#region Private Members

		private void LoadSnapshotEvent_(IFocusAttentionSnapshotEvent snapshotEvent)
		{
			// The old requestor is unloaded before it is replaced; the null checks cover the first
			// load and a factory that returns null.
			RoiImageRequestor?.Unload();
			RoiImageRequestor = m_roiImageRequestorFactory.Create(snapshotEvent);
			RoiImageRequestor?.Load();
		}

		private readonly IRoiImageRequestorFactory m_roiImageRequestorFactory;
		private IRoiImageRequestor m_roiImageRequestor;

		#endregion // Private Members
	}
}
