/*
 * Holds export-preview settings bound to the UI and tied to one format. Changes to display
 * resolution, input region, panel region and rotation are pushed to attached observers as well as
 * raised as property changes. AspectRatio is derived from the display resolution scaled by the
 * input region, and Overlays can pick up the date-time overlay from client settings.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Media.Imaging;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export;
using GuiClr.App.Export.Formats;
using GuiClr.App.Export.Preview;
using GuiClr.SavedViews;

namespace GuiClr.ViewWindow.Export.Preview
{
	public class PreviewOptions : ProxyBase, IPreviewOptions, IPreviewObservable
	{
		/// <summary>
		/// Held in a set, so attaching the same observer twice has no effect and each observer is
		/// notified once per change.
		/// </summary>
		private readonly HashSet<IPreviewObserver> m_observers;

		private double m_aspectRatio;
		private IList<uint> m_blurringObjectIDs;
		private IDisplayAdjustmentProxy m_displayAdjustment;
		private Rect m_displayResolution;
		private IFormat m_formatReference;
		/// <summary>
		/// Normalized full frame; UpdateAspectRatio_ multiplies the resolution by its width and
		/// height.
		/// </summary>
		private Rect m_inputRoi = new Rect(0, 0, 1, 1);
		private bool m_isDewarpingAvailable;
		private PanelRoi m_panelRoi;
		private ImageOverlayTypes m_overlays;
		private Rotation m_rotation;
		private bool m_shouldShowDrawingToggle;
		private bool m_showClientSettingsOverlay;

		public PreviewOptions(IFormat formatReference)
		{
			m_formatReference = formatReference;
			m_observers = new HashSet<IPreviewObserver>();
		}

		public double AspectRatio
		{
			get { return m_aspectRatio; }
			set { SetValue_(ref m_aspectRatio, value, () => AspectRatio); }
		}

		public IList<uint> BlurringObjectIDs
		{
			get { return m_blurringObjectIDs; }
			set { SetValue_(ref m_blurringObjectIDs, value, () => BlurringObjectIDs); }
		}

		public IDisplayAdjustmentProxy DisplayAdjustment
		{
			get
			{
				// Created on first read when none was set, without raising a change notification.
				return m_displayAdjustment ?? (m_displayAdjustment = new global::GuiClr.DisplayAdjustmentProxy());
			}
			set { SetValue_(ref m_displayAdjustment, value, () => DisplayAdjustment); }
		}

		public Rect DisplayResolution
		{
			get { return m_displayResolution; }
			set
			{
				if (SetValue_(ref m_displayResolution, value, () => DisplayResolution))
				{
					// Observers are told before AspectRatio is recomputed, so they still read the
					// old ratio. Only a resolution change recomputes the ratio; InputRoi changes
					// do not.
					NotifyDisplayResolutionUpdated();
					UpdateAspectRatio_(InputRoi);
				}
			}
		}

		public bool IsDewarpingAvailable
		{
			get { return m_isDewarpingAvailable; }
			set { SetValue_(ref m_isDewarpingAvailable, value, () => IsDewarpingAvailable); }
		}

		public ImageOverlayTypes Overlays
		{
			get
			{
				// Only the NewDateTime flag is taken from the client panel overlays and ORed into
				// the stored flags, which stay unchanged. Without a settings manager, the stored
				// flags are returned as they are.
				if (ShowClientSettingsOverlays)
				{
					var settingsManager = GuiManager.Instance.ClientSettingsManager;

					return settingsManager != null
						? m_overlays | (settingsManager.ImagePanelOverlays.HasFlag(ImageOverlayTypes.NewDateTime)
							? ImageOverlayTypes.NewDateTime
							: 0)
						: m_overlays;
				}

				return m_overlays;
			}
			set
			{
				SetValue_(ref m_overlays, value, () => Overlays);
			}
		}

		public bool ShowClientSettingsOverlays
		{
			// Allow the ability to bypass user overlay options
			get { return m_showClientSettingsOverlay; }
			set
			{
				// Stored without a change check; Overlays is raised instead, because its getter
				// depends on this flag.
				m_showClientSettingsOverlay = value;
				RaisePropertyChanged_(() => Overlays);
			}
		}

		public Rect InputRoi
		{
			get { return m_inputRoi; }
			set
			{
				if (SetValue_(ref m_inputRoi, value, () => InputRoi))
				{
					NotifyInputRoiUpdated();
				}
			}
		}

		public PanelRoi PanelRoi
		{
			get { return m_panelRoi; }
			set
			{
				if (SetValue_(ref m_panelRoi, value, () => PanelRoi))
				{
					NotifyPanelRoiUpdated();
				}
			}
		}

		public Rotation Rotation
		{
			get { return m_rotation; }
			set
			{
				if (SetValue_(ref m_rotation, value, () => Rotation))
				{
					NotifyRotationUpdated();
				}
			}
		}

		public bool ShouldShowDrawingToggle
		{
			get { return m_shouldShowDrawingToggle; }
			set { SetValue_(ref m_shouldShowDrawingToggle, value, () => ShouldShowDrawingToggle); }
		}

		public IFormat Format => m_formatReference;

		public void ToggleOverlay(ImageOverlayTypes overlay, bool isAdded)
		{
			// Works on the stored flags rather than the getter, so the client-settings date-time
			// flag is never written into m_overlays.
			if (!isAdded)
			{
				Overlays = m_overlays & ~overlay;
			}
			else
			{
				Overlays = m_overlays | overlay;
			}

			// Raises Overlays once more, so listeners hear of it even when the flags are
			// unchanged, for example when removing a flag that was not set.
			RaisePropertyChanged_(() => Overlays);
		}

		public void OnSelection()
		{
			// Re-raises the bound properties so bound views refresh even though no value has
			// changed.
			RaisePropertyChanged_(() => AspectRatio);
			RaisePropertyChanged_(() => InputRoi);
			RaisePropertyChanged_(() => Rotation);
			RaisePropertyChanged_(() => Overlays);
		}

		public IExportClip GetReferenceClip()
		{
			return m_formatReference.GetReferenceClip();
		}

		public void Dispose()
		{
			m_formatReference = null;
			// After Clear, the notify methods loop over no observers, though observers attached
			// later are still added.
			m_observers?.Clear();
		}

		/// <summary>
		/// Attaches an observer to the subject
		/// </summary>
		/// <param name="observer">Observer to attach</param>
		public void Attach(IPreviewObserver observer)
		{
			m_observers?.Add(observer);
		}

		/// <summary>
		/// Detaches an observer from the subject
		/// </summary>
		/// <param name="observer">Observer to detach</param>
		public void Detach(IPreviewObserver observer)
		{
			m_observers?.Remove(observer);
		}

		/// <summary>
		/// Notifies the display resolution has been updated in the PreviewOptions
		/// </summary>
		public void NotifyDisplayResolutionUpdated()
		{
			foreach (var observer in m_observers)
			{
				observer.DisplayResolutionUpdated();
			}
		}

		/// <summary>
		/// Notifies the rotation has been updated in the PreviewOptions
		/// </summary>
		public void NotifyRotationUpdated()
		{
			foreach (var observer in m_observers)
			{
				observer.RotationUpdated();
			}
		}

		/// <summary>
		/// Notifies the region of interest has been updated in the PreviewOptions
		/// </summary>
		public void NotifyInputRoiUpdated()
		{
			foreach (var observer in m_observers)
			{
				observer.InputRoiChanged();
			}
		}

		/// <summary>
		/// Notifies the panel region of interest has been updated in the PreviewOptions
		/// </summary>
		public void NotifyPanelRoiUpdated()
		{
			foreach (var observer in m_observers)
			{
				observer.PanelRoiChanged();
			}
		}

		private void UpdateAspectRatio_(Rect roi)
		{
			// Rect.Empty falls back to 1.0. Otherwise the ROI fractions scale the resolution:
			// 1920×1080 with a half-width, full-height ROI gives 960 / 1080 ≈ 0.89.
			if (m_displayResolution.IsEmpty)
			{
				AspectRatio = 1.0;
				return;
			}

			double width = m_displayResolution.Width * roi.Width;
			double height = m_displayResolution.Height * roi.Height;
			AspectRatio = width / height;
		}
	}
}
