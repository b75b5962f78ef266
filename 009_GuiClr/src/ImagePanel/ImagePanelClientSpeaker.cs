/*
 * Shows a 22-pixel speaker icon that toggles audio, with a volume track above it while hot. A
 * static field holds the one enabled instance across all speakers, so turning one on turns the
 * previous one off and raises EnabledChanged on each. A mouse-down on the bottom 22 pixels toggles
 * Enabled, and one on the track area sets the captured flag, which mouse-up clears. Disposal gives
 * up the enabled slot and unhooks the audio handler from the view control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using GuiClr.Base;
using GuiClr.Base.Helpers;
using GuiClr.App;

using Owl;


namespace GuiClr.ImagePanel
{
	public partial class ImagePanelClientSpeaker : ImagePanelControl
	{
		private bool m_audioAvailable;
		private float m_volume;
		private bool m_bCaptured;
		private bool m_bMouseOverVolume;

		private static Bitmap ms_pEnabledBmp;
		private static Bitmap ms_pDisabledBmp;
		/// <summary>
		/// Shared by every instance and null when no speaker is enabled; both Enabled and
		/// EnabledVolume read it.
		/// </summary>
		private static ImagePanelClientSpeaker ms_pEnabledVolume;
		private static string ms_pEnableToolTip;
		private static string ms_pDisableToolTip;
		private static string ms_pVolumeToolTip;

		public ImagePanelClientSpeaker()
		{
			m_audioAvailable = false;
			m_volume = 0.5f;
			m_bCaptured = false;
			m_bMouseOverVolume = false;
			try
			{
				// Negative X and Y anchor the icon to the parent's right and bottom edges. For
				// parent (0,0,200,100), AbsoluteBounds gives x = -3 + 200 - 22 = 175 and y = -3 +
				// 100 - 22 = 75, which is 3 pixels in from the corner.
				Bounds = new Rectangle(-3, -3, 22, 22);
				Visible = false;
				UpdateToolTip_();
			}
			catch
			{
				// If setup throws, the base is disposed before the exception is rethrown, because
				// the caller never receives the object to dispose.
				base.Dispose(true);
				throw;
			}
		}

		public bool AudioAvailable
		{ get { return m_audioAvailable; } }

		public event BoolHandler AudioAvailableChanged;

		public bool Enabled
		{
			get { return (ms_pEnabledVolume == this); }
			set
			{
				// Setting the current value returns early, so no events fire.
				if(value == Enabled)
					return;

				ImagePanelClientSpeaker pPrevious = ms_pEnabledVolume;
				if(value)
				{
					// The static slot is switched before the previous instance is updated, so its
					// Enabled already reads false while its EnabledChanged handlers run.
					ms_pEnabledVolume = this;
					if(pPrevious != null)
					{
						pPrevious.EnableAudio_(false);
						pPrevious.UpdateOverlay_();
						pPrevious.UpdateToolTip_();
						if(pPrevious.EnabledChanged != null)
							pPrevious.EnabledChanged();
					}
					EnableAudio_(true);
				}
				else
				{
					ms_pEnabledVolume = null;
					EnableAudio_(false);
				}

				UpdateOverlay_();
				UpdateToolTip_();
				if(EnabledChanged != null)
					EnabledChanged();
			}
		}

		public event VoidHandler EnabledChanged;

		public override bool OnMouseDown(ref Point point)
		{
			if(Show == false)
				return false;

			_ = base.OnMouseDown(ref point);

			Rectangle absoluteBounds = AbsoluteBounds;

			// The track is everything above the bottom 22-pixel icon. At the collapsed height of
			// 22 it has zero height and never contains the point.
			Rectangle trackBounds = new Rectangle(absoluteBounds.Left, absoluteBounds.Top, 22, absoluteBounds.Height - 22);
			Rectangle iconBounds = new Rectangle(absoluteBounds.Left, absoluteBounds.Bottom - 22, 22, 22);

			if(iconBounds.Contains(point))
			{
				bool bEnable = (ms_pEnabledVolume != this);

				Enabled = bEnable;

				return true;
			}
			else if(trackBounds.Contains(point))
			{
				m_bCaptured = true;

				return true;
			}

			return false;
		}

		public override void OnMouseUp(ref Point point)
		{
			base.OnMouseUp(ref point);
			m_bCaptured = false;
		}

		public static ImagePanelClientSpeaker EnabledVolume
		{
			get
			{
				return ms_pEnabledVolume;
			}
		}

		protected override void OnHotChanged_()
		{
			// The control grows to 98 pixels only while it is hot and enabled. Because Top is
			// negative, AbsoluteBounds anchors it to the bottom, so the extra height extends
			// upward and the icon stays in place.
			int trackHeight = (Hot_ && ms_pEnabledVolume == this) ? 98 : 22;

			Rectangle bounds = Bounds;
			Bounds = new Rectangle(bounds.Left, bounds.Top, 22, trackHeight);
			UpdateOverlay_();
		}

		protected override void OnImagePanelHotChanged_()
		{
			base.OnImagePanelHotChanged_();
			UpdateOverlay_();
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				Destruct_();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void Destruct_()
		{
			// Clearing the static slot keeps EnabledVolume from returning a disposed instance.
			if(ms_pEnabledVolume == this)
			{
				ms_pEnabledVolume = null;
				EnableAudio_(false);

				UpdateOverlay_();
				UpdateToolTip_();
			}

			bool bVisible;
			// ViewControl is read into its own using block each time, and the handler is removed
			// only when that read yields a non-null view.
			using(ViewControl pVC = ViewControl)
			{
				if(pVC.Get() != null) bVisible = true;
				else                  bVisible = false;
			}

			if(bVisible)
			{
				using(ViewControl pVC = ViewControl)
				{
					pVC.op_MemberSelection().AudioAvailable -= new VoidHandler(OnAudioAvailable_);
				}
			}
		}

		private void UpdateToolTip_()
		{
			// The volume tooltip takes priority over the enable and disable texts.
			if(m_bMouseOverVolume)
				ToolTip = ms_pVolumeToolTip;
			else if(ms_pEnabledVolume == this)
				ToolTip = ms_pDisableToolTip;
			else
				ToolTip = ms_pEnableToolTip;
		}
	}
}
