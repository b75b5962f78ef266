/*
 * Keeps the export's region of interest and derives the recorded resolution, output resolution and
 * aspect ratio from it, keeping the shared preview options in step. The region is held as
 * fractions of the display resolution. Each update multiplies those fractions into pixels, swaps
 * width and height for a sideways rotation, caps the width at the format's maximum and recomputes
 * the aspect ratio. Updates come from the region dialog, from ResetRoi and from the overrides for
 * device, display-resolution, panel-ROI and rotation changes. Only some of these paths push the
 * new aspect ratio into the preview options.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Clips;
using GuiClr.App.Export.Preview;
using GuiClr.App.Helpers;
using GuiClr.Commands;
using GuiClr.Controls;
using GuiClr.Forms;
using GuiClr.ImagePanel;
using GuiClr.SavedViews;
using GuiClr.Utils;
using GuiClr.ViewWindow.Export.Enums;
using Localization = EagleClr.Localization;
using Convert = System.Convert;
using RotationOps = GuiClr.Utils.RotationOps;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    /// <summary>
    /// This class contains the image region and resolution details which are used
    /// during the export process.
    /// </summary>
    public class ImageRegion : FormatOptionsBase
    {
        #region Member Variables

        private IExportResolution m_resolution;
        /// <summary>
        /// Recorded resolution used while the preview has no display resolution.
        /// </summary>
        private readonly Size m_defaultResolution = new Size(2048, 1028);
        /// <summary>
        /// Display dimensions captured on the last successful update, used as the base for the
        /// non-dewarped aspect ratio. They stay at 16 by 16 until such an update.
        /// </summary>
        private int m_initialHeight = 16;
        private int m_initialWidth = 16;
        private bool m_isAvailable = true;

        #endregion


        #region Properties

        /// <summary>
        /// Fractions of the display frame; the default covers the whole frame.
        /// </summary>
        public Rect InputRoi { get; set; } = new Rect(0.0, 0.0, 1.0, 1.0);

        #endregion

        #region Constructor, Destructors

        public ImageRegion(IDewarping dewarping, IExportResolution resolution, IPreviewOptions previewOptions, IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(previewOptions, guiManager, registryHelper)
        {
            m_resolution = resolution;
            Dewarping = dewarping;
        } 

        #endregion

        #region Properties

        public double AspectRatio { get; set; }

        public IDewarping Dewarping { get; private set; }

        public PanelRoi PanelRoi { get; set; }

        public bool IsAvailable
        {
            get { return m_isAvailable; }
            set { SetValue_(ref m_isAvailable, value, () => IsAvailable); }
        }

        #endregion

        #region Methods

        public void UpdateResolutionAndAspectRatio(Rect roi)
        {
            // With no display resolution, only the default recorded resolution is set. InputRoi,
            // the output resolution and AspectRatio keep their old values.
            if (PreviewOptions.DisplayResolution.IsEmpty)
            {
                m_resolution.RecordedResolution = m_defaultResolution;
                return;
            }

            // When the resolution is fixed, nothing is updated, including InputRoi and
            // AspectRatio.
            if (!m_resolution.CanChangeResolution)
            {
                return;
            }

            // For example, a 1920x1080 display with a region 0.5 wide and 0.5 high gives 960x540,
            // which becomes 540x960 under a sideways rotation.
            var selectedRes = new Size(PreviewOptions.DisplayResolution.Width * roi.Width, PreviewOptions.DisplayResolution.Height * roi.Height);

            if (RotationOps.IsSideways(PreviewOptions.Rotation))
            {
                selectedRes = selectedRes.FlipSideways();
            }
            m_resolution.RecordedResolution = selectedRes;

            try
            {
                // Width is converted before height. If a conversion overflows int, the catch
                // leaves the unconverted dimensions at their previous values.
                m_initialWidth = Convert.ToInt32(PreviewOptions.DisplayResolution.Width);
                m_initialHeight = Convert.ToInt32(PreviewOptions.DisplayResolution.Height);
            }
            catch (OverflowException)
            {
            }

            SetResolution_(selectedRes);
            InputRoi = roi;
            UpdateAspectRatio_(roi);
        }

        public void ResetRoi()
        {
            // Resets to the full frame, then copies the results into the preview options. PanelRoi
            // is copied as stored and is not recomputed here.
            UpdateResolutionAndAspectRatio(new Rect(0, 0, 1, 1));
            PreviewOptions.AspectRatio = AspectRatio;
            PreviewOptions.InputRoi = InputRoi;
            PreviewOptions.PanelRoi = PanelRoi;
        }

        #endregion

        #region Commands

        public ICommand ChangeImageRegionCommand
        {
            // Each read creates a new Command bound to ChangeImageRegion_.
            get { return new Command(ChangeImageRegion_); }
        }

        #endregion

        #region Imp

        private void ChangeImageRegion_()
        {
            // The dialog is seeded with the current ROI, the first device of the preview's
            // reference clip if there is one, and the focused panel of the first view window that
            // has one.
            var exportRoi = new CameraRoiForm();

            var referenceClip = PreviewOptions?.GetReferenceClip();
            if (referenceClip != null)
                exportRoi.Device = referenceClip.Devices?.FirstOrDefault();
            
            exportRoi.Caption = Localization.GetString("ExportRoiFormCaption");
            exportRoi.StreamMode = StreamMode.Playback;
            exportRoi.ROI = InputRoi;
            var parentViewWindow = GuiManager.Instance.ViewWindows.FirstOrDefault(v => v.FocusedPanel != null);
            exportRoi.ParentTabPanel = parentViewWindow?.FocusedPanel;

            bool result = DialogManager.ShowModal(exportRoi);

            // A cancelled dialog leaves all state unchanged.
            if (!result)
                return;

            var selectedRes = new Size(PreviewOptions.DisplayResolution.Width * exportRoi.ROI.Width, PreviewOptions.DisplayResolution.Height * exportRoi.ROI.Height);

            if (RotationOps.IsSideways(PreviewOptions.Rotation))
            {
                selectedRes = selectedRes.FlipSideways();
            }

            // RecordedResolution is set here even when the update below returns early because the
            // resolution cannot change. When there is no display resolution, the update replaces
            // it with the default.
            m_resolution.RecordedResolution = selectedRes;

            InputRoi = exportRoi.ROI;
            UpdateResolutionAndAspectRatio(InputRoi);
            UpdatePreview_();
            PreviewOptions.InputRoi = InputRoi;

        }

        protected override void OnDevicesChanged_()
        {
            base.OnDevicesChanged_();

            // Recomputes from the current ROI, and UpdatePreview_ then pushes the new aspect ratio
            // to the preview.
            UpdateResolutionAndAspectRatio(InputRoi);

            UpdatePreview_();
        }

        protected override void OnDisplayResolutionChanged_()
        {
            base.OnDisplayResolutionChanged_();

            if (PreviewOptions.IsDewarpingAvailable)
            {
                // With dewarping, the region comes from the panel ROI, converted to a rectangle
                // with the sensor aspect ratio passed for both arguments, rather than from
                // InputRoi.
                UpdateResolutionAndAspectRatio(PreviewOptions.PanelRoi.PanelRoiToRect((float)m_resolution.SensorAspectRatio, (float)m_resolution.SensorAspectRatio));
            }
            else
            {
                UpdateResolutionAndAspectRatio(InputRoi);
            }

            UpdatePreview_();
        }

        protected override void OnPanelRoiUpdated_()
        {
            base.OnPanelRoiUpdated_();

            // Without dewarping, a panel ROI change is ignored. With dewarping, the aspect ratio
            // is recomputed but not pushed to the preview options here.
            if (PreviewOptions.IsDewarpingAvailable)
            {
                PanelRoi = PreviewOptions.PanelRoi;
                UpdateResolutionAndAspectRatio(PreviewOptions.PanelRoi.PanelRoiToRect((float)m_resolution.SensorAspectRatio, (float)m_resolution.SensorAspectRatio));
            }
        }

        protected override void OnRotationChanged_()
        {
            base.OnRotationChanged_();

            // Rotation only decides whether width and height are swapped. AspectRatio is built
            // from unrotated values and is not pushed to the preview here.
            UpdateResolutionAndAspectRatio(InputRoi);
        }

        private void UpdatePreview_()
        {
            PreviewOptions.AspectRatio = AspectRatio;
        }

        private void UpdateAspectRatio_(Rect roi)
        {
            // When dewarping is available, the sensor aspect ratio is used whatever the region.
            if (Dewarping.IsAvailable)
            {
                AspectRatio = m_resolution.SensorAspectRatio;
                return;
            }

            // Built from the unrotated display dimensions captured above; for example, 1920x1080
            // with a full-frame region gives about 1.78. With a zero-height region, the double
            // division yields infinity or NaN instead of throwing.
            var sensorWidth = m_initialWidth * roi.Width;
            var sensorHeight = m_initialHeight * roi.Height;
            AspectRatio = sensorWidth / sensorHeight; 
        }

        private void SetResolution_(Size recordedResolution)
        {
            var maxResolution = PreviewOptions.Format.MaxResolutionWidth;

            // Widths above the format maximum are capped and the height is scaled by the same
            // factor; for example, 4000x3000 with a maximum of 1920 gives 1920x1440. Otherwise the
            // int casts truncate fractions, so 960.6 becomes 960.
            if (recordedResolution.Width > maxResolution)
            {
                m_resolution.Width = maxResolution;
                m_resolution.Height = (ushort)(recordedResolution.Height * (maxResolution / recordedResolution.Width));
            }
            else
            {
                m_resolution.Width = (int)recordedResolution.Width;
                m_resolution.Height = (int)recordedResolution.Height;
            }
        }
        #endregion

        public override void Dispose()
        {
            // Releases the resolution and dewarping references before the base disposes.
            m_resolution = null;
            Dewarping = null;
            base.Dispose();
        }
    }
}
