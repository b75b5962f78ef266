/*
 * Builds and drives an export tab with four areas: a device tree, a preview image, a properties
 * area whose visible controls depend on the chosen export type and mode, and a progress area that
 * takes the properties area's place while an export runs. A type change runs UpdateTimelineType_,
 * the OnTypeChange_() hook, DoLayout_ and then UpdatePreviewOverlays_, so visibility, position and
 * preview overlays always follow the combo box. The shared m_roi holds a region as fractions of
 * the source image; the preview geometry and the suggested resolution are scaled by it.
 * LoadDefaultValues_ reads saved settings from the registry, and RegisterEvents_ wires control
 * events and the native progress callback. Dispose frees the managed base first and then the
 * native handles, each step guarded by try/finally.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using GuiClr.ControlTemplates;
using GuiClr.Base.Helpers;
using NativeHandles;

namespace GuiClr.Panels
{
  public partial class ExportPanel : Base.Controls.TabPanel
  {
    /////////////////////////
    // Protected definitions.
    /////

    protected ExportMode_t m_mode;
    /// <summary>
    /// Bold font held by the panel; nothing in the shown methods reads it.
    /// </summary>
    protected System.Drawing.Font m_pBoldFont;
    /// <summary>
    /// Holds every export-setting control. It is hidden while exporting, and DoLayout_ sets its
    /// height to the taller of its two columns.
    /// </summary>
    protected System.Windows.Forms.Panel m_pPropertiesPanel;
    protected GuiClr.Base.Controls.Divider m_pPropertiesDivider;
    protected System.Windows.Forms.Panel m_pPreviewPanel;
    protected GuiClr.Base.Controls.Divider m_pPreviewDivider;
    /// <summary>
    /// Preview of the selected device. Its ImageBounds gives the source frame size used by
    /// PositionImagePanel_ and ResetResolution_.
    /// </summary>
    protected GuiClr.ImagePanel.ImagePanel m_pPreviewImagePanel;
    /// <summary>
    /// Shown only while exporting. DoPanelLayout_ centres it horizontally at the properties panel's
    /// top.
    /// </summary>
    protected System.Windows.Forms.Panel m_pProgressPanel;
    protected GuiClr.Base.Controls.Divider m_pProgressDivider;
    protected System.Windows.Forms.CheckBox m_pImageLimitCheckBox;
    protected System.Windows.Forms.NumericUpDown m_pImageLimit;
    protected System.Windows.Forms.Label m_pImageLimitSuffixLabel;
    /// <summary>
    /// While true, DoLayout_ and OnTypeChange_ do nothing, so the layout stays frozen during an
    /// export. OnExportingChanged_ switches which panels are visible from this flag.
    /// </summary>
    protected bool m_bExporting;
    protected bool m_bPaused;
    /// <summary>
    /// Chooses whether the periodic-rate picker sits on its own indented line under its radio
    /// button (true) or beside it on the same line (false).
    /// </summary>
    protected bool m_bSplitRatePeriodic;
    /// <summary>
    /// Restored into Text when an export stops.
    /// </summary>
    protected string m_pDefaultTitle;
    /// <summary>
    /// Region of interest as fractions of the source image, where (0,0,1,1) is the whole frame.
    /// Widths and heights are multiplied by ImageBounds, so 0.5 on a 1920-pixel-wide image gives
    /// 960.
    /// </summary>
    protected System.Drawing.RectangleF m_roi;

    /////////////////////
    // Designer controls.
    /////

    private System.Windows.Forms.Label m_pLExportType;
    private GuiClr.ControlTemplates.ExportTypeComboBox m_pCExportType;
    private System.Windows.Forms.Label m_pLCompression;
    private GuiClr.ControlTemplates.ExportComprComboBox m_pCCompression;
    private System.Windows.Forms.Label m_pLCoding;
    private GuiClr.ControlTemplates.ExportCodingComboBox m_pCCoding;
    private System.Windows.Forms.RadioButton m_pRateFractionButton;
    private GuiClr.ControlTemplates.ByteValueComboBox m_pRateFraction;
    private System.Windows.Forms.Label m_pRateFractionSuffixLabel;
    private System.Windows.Forms.RadioButton m_pRatePeriodicButton;
    private GuiClr.Base.Controls.MinuteAndSecondPicker m_pRatePeriodic;
    private System.Windows.Forms.CheckBox m_pCopyPlayerCheckBox;
    private System.Windows.Forms.CheckBox m_pXGaps;
    private System.Windows.Forms.Label m_pLResolution;
    private GuiClr.Base.Controls.ResolutionControl m_pCResolution;
    private GuiClr.Base.Controls.Button m_roiButton;
    private System.Windows.Forms.CheckBox m_pSplitFilesCheckBox;
    /// <summary>
    /// Its mapped value is a size in bytes; LoadDefaultValues_ and GetSplitFileSize_ convert
    /// megabytes with a shift of 20.
    /// </summary>
    private GuiClr.ControlTemplates.UInt64ValueComboBox m_pSplitFilesComboBox;
    private System.Windows.Forms.Label m_pSplitFilesPostLabel;
    private System.Windows.Forms.Label m_pLOverlays;
    private System.Windows.Forms.CheckBox m_pXName;
    private System.Windows.Forms.CheckBox m_pXLocation;
    private System.Windows.Forms.CheckBox m_pXTimestamp;
    /// <summary>
    /// Created on first use in UpdatePageDescription_ when still null; page settings are then taken
    /// from its defaults.
    /// </summary>
    private System.Drawing.Printing.PrinterSettings m_pPrinterSettings;
    private System.Drawing.Printing.PageSettings m_pPageSettings;
    private System.Windows.Forms.Label m_pPrinterLabel;
    private System.Windows.Forms.Label m_pPrinter;
    private System.Windows.Forms.Label m_pPaperLabel;
    private System.Windows.Forms.Label m_pPaper;
    private GuiClr.Base.Controls.Button m_pPageSettingsButton;
    private GuiClr.Base.Controls.Button m_pPageUserTextButton;
    private GuiClr.Base.Controls.Button m_pPipelinePropertiesButton;
    private GuiClr.Base.Controls.Button m_pPauseResumeButton;
    private GuiClr.Base.Controls.Button m_pStartStopButton;
    private System.Windows.Forms.Panel m_pDevicePanel;
    private GuiClr.Base.Controls.Divider m_pDeviceDivider;
    private GuiClr.DeviceTree.DeviceTree m_pDeviceTree;
    private GuiClr.Base.Controls.Divider m_pTimeDivider;
    private GuiClr.Timeline.TimeRangePicker m_pTimeRange;

    ///////////////////////
    // Private definitions.
    /////

    private readonly NativeHandles.ViewControlHandle m_pClientSystemVC;
    private string m_pStartString;
    private System.Drawing.Bitmap m_pStartBitmap;
    private string m_pDoneString;
    private System.Drawing.Bitmap m_pDoneBitmap;
    private string m_pStopString;
    private System.Drawing.Bitmap m_pStopBitmap;
    private string m_pPauseString;
    private System.Drawing.Bitmap m_pPauseBitmap;
    private string m_pResumeString;
    private System.Drawing.Bitmap m_pResumeBitmap;
    private string m_pLastFileName;
    private System.Drawing.Bitmap m_pStatusDoneBitmap;
    private System.Drawing.Bitmap m_pStatusErrorBitmap;
    private System.Drawing.Bitmap m_pStatusWarningBitmap;
    private System.Drawing.Bitmap m_pStatusPausedBitmap;
    private GuiClr.Base.Controls.Label m_pProgressLabelFrames;
    private GuiClr.Base.Controls.Label m_pProgressLabelData;
    private GuiClr.Base.Controls.Label m_pProgressLabelEstimate;
    private GuiClr.Base.Controls.Label m_pProgressLabelReport;
    private System.Windows.Forms.ProgressBar m_pProgressBar;
    private System.Collections.ArrayList m_pCompressorsList;
    /// <summary>
    /// Native export handle; its ProgressEvent is routed to UpdateProgress in RegisterEvents_.
    /// Disposed after the native panel handle.
    /// </summary>
    private readonly NativeHandles.ExportVCHandle m_pVC;
    /// <summary>
    /// Native panel handle; NativeImpl returns the raw pointer it holds.
    /// </summary>
    private readonly NativeHandles.NativePanelHandle m_pNativeImpl;
    private int m_received;
    private int m_count;
    private bool m_done;
    private System.DateTime m_started;
    private long m_lastSec;
    private int m_index;
    private double m_speed;
    private bool m_bSetDefaultResolution;
    private bool m_bWMPCompatible;
    /// <summary>
    /// Form for the preview pipeline settings; the shown methods only declare it.
    /// </summary>
    private GuiClr.ImagePanel.ImagePanelSetupForm m_pPipelinePropertiesForm;

    /////
    // Destruct, called by finalizer and destructor.
    /////

    private void Destructor_()
    {
      // Dispose(true) comes here and Dispose(false) goes through Finalizer_; both paths end in the
      // same Destruct_ cleanup.
      Destruct_();
    }
    /// <summary>
    /// Finalization path into Destruct_, called by Dispose(false) before base.Dispose(false).
    /// </summary>
    private void Finalizer_()
    {
      Destruct_();
    }

    /////////////////
    // Event handlers
    /////

    protected override void DoLayout_(Size size) => this.DoLayout_();
    /// <summary>
    /// Rebuilds the whole tab: device panel, preview, a two-column properties panel, the progress
    /// panel and the start/pause buttons. Every optional control is hidden first, then turned back
    /// on for the current type and mode. Each visible row moves controlY down, so the column
    /// bottoms become the panel height.
    /// </summary>
    protected virtual void DoLayout_()
    {
      if (!m_bExporting)
      {
        // Records where the left column ended, so the panel height can cover the taller column.
        int panelY = 0;

        // The device panel has a fixed size. The tree is centred horizontally, e.g. (200 - 160) /
        // 2 = 20 for a 200-wide panel and 160-wide tree, and fills the height left below the
        // divider.
        GuiClr.Layout.Stretch(m_pDevicePanel, kDeviceWidth_, kDevicePanelHeight_);
        GuiClr.Layout.Position(m_pDeviceDivider, 0, 0);
        GuiClr.Layout.Stretch(m_pDeviceDivider, m_pDevicePanel.Width);
        GuiClr.Layout.Position(
          m_pDeviceTree, ((kDeviceWidth_ - kDeviceTreeWidth_)/2), GuiClr.Layout.BelowLarge(m_pDeviceDivider));
        GuiClr.Layout.Stretch(
          m_pDeviceTree, kDeviceTreeWidth_, m_pDevicePanel.Height - m_pDeviceTree.Top);

        GuiClr.Layout.Stretch(m_pPreviewPanel, kPreviewWidth_, kPreviewHeight_);
        GuiClr.Layout.Stretch(m_pPropertiesPanel, kPropertiesWidth_, kPropertiesHeight_);

        GuiClr.Layout.Stretch(m_pPreviewDivider, m_pPreviewPanel.Width);
        GuiClr.Layout.Position(m_pPreviewDivider, 0, 0);
        // Must follow the preview divider's placement, because the image panel's top is computed
        // from the divider's bottom.
        PositionImagePanel_();

        // Position divider.
        GuiClr.Layout.Position(m_pPropertiesDivider, 0, 0);
        GuiClr.Layout.Stretch(m_pPropertiesDivider, m_pPropertiesPanel.Width);

        // Left-column math uses kPropertiesWidth_ from the line above. With width 600 and a buffer
        // of 10: halfWidth 300, controlWidth 290, controlX 96 (290 / 3 truncated), columnWidth
        // 290.
        int buffer = GuiClr.Layout.s_formBufferLarge;
        int halfWidth = m_pPropertiesPanel.Width / 2;
        int controlWidth = halfWidth - buffer;
        int controlX = (int)(controlWidth / 3.0);
        int columnWidth = halfWidth - GuiClr.Layout.s_formBufferLarge;

        // Read once here; every visibility decision below branches on this value and on m_mode.
        ExportType_t nType = m_pCExportType.SelectedMappedValue;

        // Hide all optional controls so that each branch below only has to show its own; a control
        // no branch turns on stays hidden for this type.
        m_pLCompression.Visible     =
        m_pCCompression.Visible     =
        m_pLCoding.Visible          =
        m_pCCoding.Visible          =
        m_pRateFractionButton.Visible =
        m_pRateFraction.Visible     =
        m_pRateFractionSuffixLabel.Visible =
        m_pRatePeriodicButton.Visible =
        m_pRatePeriodic.Visible     =
        m_pImageLimitCheckBox.Visible =
        m_pImageLimit.Visible =
        m_pImageLimitSuffixLabel.Visible =
        m_pCopyPlayerCheckBox.Visible =
        m_pXGaps.Visible            =
        m_pCResolution.Visible      =
        m_roiButton.Visible         =
        m_pSplitFilesCheckBox.Visible =
        m_pSplitFilesComboBox.Visible =
        m_pSplitFilesPostLabel.Visible =
        m_pLResolution.Visible      =
        m_pLOverlays.Visible        =
        m_pPrinterLabel.Visible     =
        m_pPrinter.Visible          =
        m_pPaperLabel.Visible       =
        m_pPaper.Visible            =
        m_pPageSettingsButton.Visible =
        m_pPageUserTextButton.Visible =
        m_pXTimestamp.Visible       =
        m_pXName.Visible            =
        m_pXLocation.Visible        =
        m_pPipelinePropertiesButton.Visible = false;

        // The type combo opens the left column at controlX, its label to the left, and spans to
        // the column's right edge.
        GuiClr.Layout.Position(m_pCExportType, controlX, GuiClr.Layout.BelowLarge(m_pPropertiesDivider));
        GuiClr.Layout.PositionLeftOf(m_pLExportType, m_pCExportType);
        GuiClr.Layout.Stretch(m_pCExportType, columnWidth - controlX);

        // Next free y in the left column, one large gap below the type combo.
        int controlY = GuiClr.Layout.BelowLarge(m_pCExportType);

        // Only WAV hides the resolution, ROI, overlay and pipeline controls.
        bool display_resolution = (nType != ExportType_t.WAV);

        bool display_compression;
        switch (nType)
        {
          case ExportType_t.AVI:
          case ExportType_t.JPG:
            display_compression = true;
            break;
          default:
            display_compression = false;
            break;
        }

        // The per-image limit applies only to still-image formats and never in Snapshot mode.
        bool display_sameimagelimit = false;
        if (m_mode != ExportMode_t.Snapshot)
        {
          switch (nType)
          {
            case ExportType_t.PNG:
            case ExportType_t.JPG:
            case ExportType_t.DNG:
            case ExportType_t.TIF:
            case ExportType_t.PGM:
              display_sameimagelimit = true;
              break;
          }
        }

        // These types keep the source size, so they get no resolution, ROI, overlays or pipeline
        // button even though display_resolution is true.
        bool native_resolution;
        switch (nType)
        {
          case ExportType_t.AVE:
          case ExportType_t.DNG:
          case ExportType_t.PGM:
            native_resolution = true;
            break;
          default:
            native_resolution = false;
            break;
        }

        // Print and PDF hide the resolution combo but keep the ROI button and add the page text
        // button.
        bool display_page = (nType == ExportType_t.PRINT) || (nType == ExportType_t.PDF);

        if( m_mode == ExportMode_t.Snapshot )
          m_pTimeDivider.Visible = false;
        else
          m_pTimeDivider.Visible = true;

        // Outside Snapshot mode the time divider gets an extra control gap above it, and the rows
        // below start under it.
        if( m_mode != ExportMode_t.Snapshot )
        {
          controlY = controlY + GuiClr.Layout.s_controlBufferLarge;
          GuiClr.Layout.Position( m_pTimeDivider, buffer, controlY );
          GuiClr.Layout.Stretch(m_pTimeDivider, controlWidth);
          controlY = GuiClr.Layout.BelowLarge(m_pTimeDivider);
        }

        if( m_mode == ExportMode_t.NormalExport )
          m_pTimeRange.Visible = true;
        else
          m_pTimeRange.Visible = false;

        // Only normal export shows the time range, with its inner controls aligned to the same
        // controlX as the rows above.
        if (m_mode == ExportMode_t.NormalExport)
        {
          GuiClr.Layout.Position(m_pTimeRange, 0, controlY);
          GuiClr.Layout.Stretch(m_pTimeRange, columnWidth);
          m_pTimeRange.ControlPosition = controlX;
          controlY = GuiClr.Layout.Below(m_pTimeRange);
        }

        // Update export format with rate toggle options.
        if ((m_mode != ExportMode_t.Snapshot) &&
            ((nType == ExportType_t.AVI) || (nType == ExportType_t.AVE) || display_sameimagelimit))
        {
          // In AutoExport both radio buttons and the periodic picker show, but the fraction combo
          // and its suffix stay hidden.
          bool bAuto = (m_mode == ExportMode_t.AutoExport);

          m_pRateFractionButton.Visible = true;
          m_pRateFraction.Visible = !bAuto;
          m_pRateFractionSuffixLabel.Visible = !bAuto;
          m_pRatePeriodicButton.Visible = true;
          m_pRatePeriodic.Visible = true;

          GuiClr.Layout.Position(m_pRateFractionButton, controlX, controlY);
          GuiClr.Layout.Position(m_pRateFraction, GuiClr.Layout.Beside(m_pRateFractionButton), GuiClr.Layout.VCenter(m_pRateFraction, m_pRateFractionButton));
          GuiClr.Layout.Position(m_pRateFractionSuffixLabel, GuiClr.Layout.Beside(m_pRateFraction), GuiClr.Layout.VCenter(m_pRateFractionSuffixLabel, m_pRateFraction));

          GuiClr.Layout.Position(m_pRatePeriodicButton, controlX, GuiClr.Layout.Below(m_pRateFraction));
          // Both placements put the next row below the picker, because controlY is read from its
          // bottom afterwards.
          if (m_bSplitRatePeriodic)
            GuiClr.Layout.Position(m_pRatePeriodic, m_pRatePeriodicButton.Left + GuiClr.Layout.s_formBufferLarge, GuiClr.Layout.Below(m_pRatePeriodicButton));
          else
            GuiClr.Layout.Position(m_pRatePeriodic, GuiClr.Layout.Beside(m_pRatePeriodicButton), GuiClr.Layout.VCenter(m_pRatePeriodic, m_pRatePeriodicButton));
          controlY = GuiClr.Layout.Below(m_pRatePeriodic);
        }
        // The limit row sits one control gap below the rate rows, with the number box and suffix
        // flush against the checkbox (zero spacing).
        if (display_sameimagelimit)
        {
          m_pImageLimitCheckBox.Visible = true;
          m_pImageLimit.Visible = true;
          m_pImageLimitSuffixLabel.Visible = true;

          controlY += GuiClr.Layout.s_controlBuffer;
          GuiClr.Layout.Position(m_pImageLimitCheckBox, controlX, controlY);
          GuiClr.Layout.Position(m_pImageLimit, GuiClr.Layout.Beside(m_pImageLimitCheckBox, 0), GuiClr.Layout.VCenter(m_pImageLimit, m_pImageLimitCheckBox));
          GuiClr.Layout.Position(m_pImageLimitSuffixLabel, GuiClr.Layout.Beside(m_pImageLimit, 0), GuiClr.Layout.VCenter(m_pImageLimitSuffixLabel, m_pImageLimit));
          controlY = GuiClr.Layout.Below(m_pImageLimit);
        }

        // Start a new column for other properties.
        panelY = controlY;

        // beside = x1 minus a negative third of the right half, i.e. x1 plus a third. For width
        // 600: 300 - (int)(-100) = 400, and width1 = 600 - buffer - 400.
        int x1 = m_pPropertiesPanel.Width / 2;
        int x2 = m_pPropertiesPanel.Width;
        int beside = x1 - (int)((x2 - x1) / -3.0);
        int width1 = x2 - GuiClr.Layout.s_formBufferLarge - beside;

        controlY = m_pCExportType.Top;

        // Copy-player (AVE) and the coding combo (AVI) are mutually exclusive rows at the top of
        // the right column.
        if (nType == ExportType_t.AVE)
        {
          m_pCopyPlayerCheckBox.Visible = true;

          GuiClr.Layout.Position(m_pCopyPlayerCheckBox, beside, controlY);
          controlY = GuiClr.Layout.Below(m_pCopyPlayerCheckBox);
        }
        else if (nType == ExportType_t.AVI)
        {
          m_pLCoding.Visible = true;
          m_pCCoding.Visible = true;

          GuiClr.Layout.Position(m_pCCoding, beside, controlY);
          GuiClr.Layout.Stretch(m_pCCoding, width1);
          GuiClr.Layout.PositionLeftOf(m_pLCoding, m_pCCoding);
          controlY = GuiClr.Layout.Below(m_pCCoding);
        }
        // Compression follows, directly under the coding row for AVI or at the column top for JPG.
        if (display_compression)
        {
          m_pLCompression.Visible = true;
          m_pCCompression.Visible = true;

          GuiClr.Layout.Position(m_pCCompression, beside, controlY);
          GuiClr.Layout.Stretch(m_pCCompression, width1);
          GuiClr.Layout.PositionLeftOf(m_pLCompression, m_pCCompression);
          controlY = GuiClr.Layout.Below(m_pCCompression);
        }
        // For Print/PDF only the ROI button is added here, without the resolution combo.
        if (display_resolution && !native_resolution)
        {
          if (!display_page)
          {
            m_pCResolution.Visible = true;
            m_pLResolution.Visible = true;

            GuiClr.Layout.Position(m_pCResolution, beside, controlY);
            GuiClr.Layout.Stretch(m_pCResolution, width1);
            GuiClr.Layout.PositionLeftOf(m_pLResolution, m_pCResolution);
            controlY = GuiClr.Layout.Below(m_pCResolution);
          }
          m_roiButton.Visible = true;

          GuiClr.Layout.Position(m_roiButton, beside, controlY);
          controlY = GuiClr.Layout.Below(m_roiButton);
        }
        // File splitting is offered only in normal export for AVE, AVI and WAV.
        if (m_mode == ExportMode_t.NormalExport)
        {
          if ((nType == ExportType_t.AVE) || (nType == ExportType_t.AVI) || (nType == ExportType_t.WAV))
          {
            m_pSplitFilesCheckBox.Visible = true;
            m_pSplitFilesComboBox.Visible = true;
            m_pSplitFilesPostLabel.Visible = true;

            // Half the height difference between the combo and the checkbox, e.g. (21 - 17) / 2 =
            // 2, shifts the checkbox down to line up with rows built from combo-height controls.
            int nVertCenter = (m_pSplitFilesComboBox.Height - m_pSplitFilesCheckBox.Height) / 2;

            GuiClr.Layout.Position(
              m_pSplitFilesCheckBox, beside, nVertCenter + controlY);
            // The size combo sits on its own line under the checkbox, indented by a control gap,
            // with its unit label at the combo's right edge.
            GuiClr.Layout.Position(
              m_pSplitFilesComboBox, m_pSplitFilesCheckBox.Left + GuiClr.Layout.s_controlBufferLarge, GuiClr.Layout.Below(m_pSplitFilesCheckBox));
            GuiClr.Layout.Position(
              m_pSplitFilesPostLabel, m_pSplitFilesComboBox.Right, GuiClr.Layout.VCenter(m_pSplitFilesPostLabel, m_pSplitFilesComboBox));

            controlY = GuiClr.Layout.Below(m_pSplitFilesComboBox);
          }
        }
        // AVI adds the gap-skipping option. Print instead shows printer and paper names stacked,
        // then the page-settings button, and leaves a large gap after it.
        if (nType == ExportType_t.AVI)
        {
          m_pXGaps.Visible = true;

          GuiClr.Layout.Position(m_pXGaps, beside, controlY);
          GuiClr.Layout.Stretch(m_pXGaps, width1);
          controlY = GuiClr.Layout.Below(m_pXGaps);
        }
        else if (nType == ExportType_t.PRINT)
        {
          m_pPrinterLabel.Visible      = true;
          m_pPrinter.Visible           = true;
          m_pPaperLabel.Visible        = true;
          m_pPaper.Visible             = true;
          m_pPageSettingsButton.Visible = true;

          GuiClr.Layout.Position(m_pPrinter, beside, controlY);
          GuiClr.Layout.PositionLeftOf(m_pPrinterLabel, m_pPrinter);
          GuiClr.Layout.PositionBelow(m_pPaper, m_pPrinter);
          GuiClr.Layout.PositionLeftOf(m_pPaperLabel, m_pPaper);
          GuiClr.Layout.Position(m_pPageSettingsButton, beside, GuiClr.Layout.Below(m_pPaper));
          controlY = GuiClr.Layout.BelowLarge(m_pPageSettingsButton);
        }
        // The overlay checkboxes use the same rule as the resolution block, so native types and
        // WAV never show them.
        if (display_resolution && !native_resolution)
        {
          m_pLOverlays.Visible = true;
          m_pXTimestamp.Visible = true;
          m_pXName.Visible = true;
          m_pXLocation.Visible = true;

          GuiClr.Layout.Position(m_pXTimestamp, beside, controlY);
          GuiClr.Layout.PositionLeftOf(m_pLOverlays, m_pXTimestamp);
          GuiClr.Layout.PositionBelow(m_pXName, m_pXTimestamp);
          GuiClr.Layout.PositionBelow(m_pXLocation, m_pXName);
          controlY = GuiClr.Layout.Below(m_pXLocation);
        }
        // Page text applies to both Print and PDF.
        if (display_page)
        {
          m_pPageUserTextButton.Visible = true;

          GuiClr.Layout.Position(m_pPageUserTextButton, beside, controlY);
          controlY = GuiClr.Layout.Below(m_pPageUserTextButton);
        }
        if (display_resolution && !native_resolution)
        {
          m_pPipelinePropertiesButton.Visible = true;

          GuiClr.Layout.Position(m_pPipelinePropertiesButton, beside, controlY);
          controlY = GuiClr.Layout.Below(m_pPipelinePropertiesButton);
        }

        // Height of the taller column.
        GuiClr.Layout.Stretch(m_pProgressPanel, kProgressWidth_, kProgressHeight_);
        // The progress panel later takes this panel's place. Taking the largest of both column
        // bottoms and kProgressHeight_ keeps the start/stop buttons, placed below this panel,
        // clear of it.
        m_pPropertiesPanel.Height = Math.Max(
          Math.Max(controlY, panelY), kProgressHeight_);

        buffer = GuiClr.Layout.s_formBufferLarge;
        // The bar is the progress panel width minus two large buffers, one here and one subtracted
        // below.
        int nBarWidth =
          m_pProgressPanel.Width - GuiClr.Layout.s_formBufferLarge;

        GuiClr.Layout.Position(m_pProgressDivider, 0, 0);
        GuiClr.Layout.Stretch(m_pProgressDivider, m_pProgressPanel.Width);
        GuiClr.Layout.Stretch(
          m_pProgressLabelFrames,
          kProgressLabelWidth_, kProgressLabelHeight_);
        GuiClr.Layout.Stretch(
          m_pProgressLabelData,
          kProgressLabelWidth_, kProgressLabelHeight_);
        GuiClr.Layout.Stretch(
          m_pProgressLabelEstimate,
          kProgressLabelWidth_, kProgressLabelHeight_);
        GuiClr.Layout.Stretch(
          m_pProgressLabelReport,
          kProgressLabelWidth_, kProgressReportHeight_);
        GuiClr.Layout.Stretch(
          m_pProgressBar, nBarWidth - buffer);

        // Frames, data, estimate and report labels are stacked with no spacing, and the bar goes
        // under the report label.
        GuiClr.Layout.Position(
          m_pProgressLabelFrames, buffer, GuiClr.Layout.BelowLarge(m_pProgressDivider));
        GuiClr.Layout.PositionBelow(m_pProgressLabelData, m_pProgressLabelFrames, 0);
        GuiClr.Layout.PositionBelow(m_pProgressLabelEstimate, m_pProgressLabelData, 0);
        GuiClr.Layout.PositionBelow(m_pProgressLabelReport, m_pProgressLabelEstimate, 0);
        GuiClr.Layout.PositionBelow(m_pProgressBar, m_pProgressLabelReport);

        // Layout nested panels.
        DoPanelLayout_();

        // Start/stop button.
        GuiClr.Layout.Position(
          m_pStartStopButton,
          m_pPropertiesPanel.Right - m_pStartStopButton.Width,
          GuiClr.Layout.BelowLarge(m_pPropertiesPanel));

        // Places pause/resume 10 pixels left of start/stop, e.g. an 80-wide button gets Left =
        // start.Left - 90.
        int nButtonBuffer = -10 - m_pPauseResumeButton.Width;
        GuiClr.Layout.Position(
          m_pPauseResumeButton,
          m_pStartStopButton.Left + nButtonBuffer,
          GuiClr.Layout.BelowLarge(m_pPropertiesPanel));

        // Size this panel.
        int pPanelWidth = m_pPreviewPanel.Width + GuiClr.Layout.s_formBufferLarge + kDeviceWidth_;
        // Only now is the properties panel widened to span preview plus device panel. The column
        // math, progress centring and button x above used kPropertiesWidth_.
        GuiClr.Layout.Stretch(m_pPropertiesPanel, pPanelWidth);
      }
    }

    /// <summary>
    /// Arranges the large panels: preview and device panel side by side, or, in Snapshot mode, both
    /// at one centred offset. The properties panel goes under the preview and the progress panel is
    /// centred on it.
    /// </summary>
    protected virtual void DoPanelLayout_()
    {
      // Position preview panel within the size.
      int kMargin = GuiClr.Layout.s_formBufferLarge;
      // The width the preview and device panel span together, with one margin between them.
      int viewWidth = m_pPreviewPanel.Width + kDeviceWidth_ + kMargin;

      if (m_mode != ExportMode_t.Snapshot)
      {
        GuiClr.Layout.Position(m_pPreviewPanel, 0, 0);
        GuiClr.Layout.Position(m_pDevicePanel, m_pPreviewPanel.Right + kMargin, 0);
      }
      else
      {
        // Snapshot centres the preview in that span. With a 400-wide preview, a 200-wide device
        // panel and a margin of 10: (610 - 400) / 2 = 105. Max guards against a negative offset.
        int viewMargin = Math.Max((viewWidth - m_pPreviewPanel.Width) / 2, 0);
        GuiClr.Layout.Position(m_pPreviewPanel, viewMargin, 0);
        GuiClr.Layout.Position(m_pDevicePanel, viewMargin, 0);
      }

      GuiClr.Layout.Position(m_pPropertiesPanel, 0,
        m_pPreviewPanel.Bottom + GuiClr.Layout.s_formBufferLarge);

      // Centres the progress panel horizontally over the properties panel; a wider progress panel
      // gives a negative margin.
      int nMargin = (m_pPropertiesPanel.Width - m_pProgressPanel.Width)/2;
      GuiClr.Layout.Position(m_pProgressPanel,
        m_pPropertiesPanel.Left + nMargin, m_pPropertiesPanel.Top);
    }

    protected virtual void OnExportingChanged_()
    {
      // This is what happens when the main button state changes
      // between (start export) and (abort export).

      // If exporting,
      //  - disable controls we don't want overlapped/modified
      //  - show the status bar (hide properties)
      // If not exporting,
      //  - enable controls
      //  - show properties (hide status)

      m_pDevicePanel.Enabled = !m_bExporting;

      // Runs after the device panel's enabled state changes, so it sees the new m_bExporting.
      UpdateCheckedDevice_();

      // Layout.
      m_pPropertiesPanel.Visible = !m_bExporting;
      // The preview stays visible but cannot be used during an export.
      m_pPreviewPanel.Enabled = !m_bExporting;
      m_pProgressPanel.Visible = m_bExporting;

      if (m_bExporting)
      {
        // Reset the status bar.
        m_pProgressLabelFrames.Text = null;
        m_pProgressLabelData.Text = null;
        m_pProgressLabelEstimate.Text = null;
        m_pProgressLabelReport.Text = null;
        m_pProgressLabelReport.Image = null;
        // Clears the previous run's texts, status image and bar so a new export starts empty.
        m_pProgressBar.Value = m_pProgressBar.Minimum;
      }
      else
      {
        this.Text = m_pDefaultTitle;
      }

      // Enable/disable buttons.
      this.RefreshButtons_();
    }

    /// <summary>
    /// The export type currently picked in the combo, as read throughout this class.
    /// </summary>
    protected ExportType_t ExportType
    {
      get
      {
        return m_pCExportType.SelectedMappedValue;
      }
    }

    /// <summary>
    /// Passes the tab's active state to the preview and to the time range's binding. Only normal
    /// export lets checked devices follow activation.
    /// </summary>
    protected override void OnActiveChanged(EventArgs args)
    {
      base.OnActiveChanged(args);

      m_pPreviewImagePanel.Active             =  this.Active;
      m_pTimeRange.BindToTimeline             =  this.Active;
      if (m_mode == ExportMode_t.NormalExport)
        m_pDeviceTree.ActivateCheckedDevices = this.Active;
    }

    /// <summary>
    /// Returns false unconditionally. The return value is marshalled as a one-byte boolean.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    bool ThumbnailCallback()
    {
      return false;
    }

    ////////////
    // Overrides
    /////

    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Explicit disposal runs Destruct_, then the base control, then the native panel, export and
      // client-system handles. Each step runs in a finally, so a throw in one step still lets the
      // later ones run before the exception propagates.
      if (disposing)
      {
        try
        {
          this.Destructor_();
        }
        finally
        {
          try
          {
            base.Dispose(true);
          }
          finally
          {
            try
            {
              m_pNativeImpl.Dispose();
            }
            finally
            {
              try
              {
                m_pVC.Dispose();
              }
              finally
              {
                m_pClientSystemVC.Dispose();
              }
            }
          }
        }
      }
      else
      {
        // The finalizer path runs only Destruct_ and base.Dispose(false) and leaves the handle
        // objects alone, since during finalization other managed objects may already be finalized.
        try
        {
          this.Finalizer_();
        }
        finally
        {
          base.Dispose(false);
        }
      }
    }

    /////////////////
    // Helper methods
    /////

    protected void OnNeedUpdatePreviewOverlays_(System.Object sender, EventArgs args)
    {
      // Fits the EventHandler signature so the three overlay checkboxes can share one update.
      this.UpdatePreviewOverlays_();
    }
    /// <summary>
    /// Sends the preview an overlay bit mask built from the checkboxes: name 4, location 8,
    /// timestamp 16, so name plus timestamp gives 20. AVE, DNG and PGM ignore the checkboxes and
    /// always send 16.
    /// </summary>
    protected void UpdatePreviewOverlays_()
    {
      bool bImage = true;

      switch (ExportType)
      {
        case ExportType_t.AVE:
        case ExportType_t.DNG:
        case ExportType_t.PGM:
          bImage = false;
          break;
      }

      uint nOverlays = 0;
      if (bImage)
      {
        nOverlays =
          (m_pXName.Checked ? 4u : 0u) |
          (m_pXLocation.Checked ? 8u : 0u) |
          (m_pXTimestamp.Checked ? 16u : 0u);
      }
      else
      {
        nOverlays = 16u;
      }

      m_pPreviewImagePanel.EnumeratedOverlays = nOverlays;
    }

    /// <summary>
    /// Starting choices: skip gaps and timestamp overlay on, type AVE. LoadDefaultValues_ can then
    /// overwrite them from the registry.
    /// </summary>
    protected virtual void InitState_()
    {
      m_pXGaps.Checked                        =  true;

      m_pXTimestamp.Checked                   =  true;

      m_pCExportType.SelectedMappedValue = ExportType_t.AVE;
    }

    /// <summary>
    /// Connects control events and the native progress callback. Marked unsafe because the
    /// device-tree handlers take raw device pointers.
    /// </summary>
    protected virtual unsafe void RegisterEvents_()
    {
      m_pCExportType.SelectedValueChanged     +=  new EventHandler(this.OnTypeChange_);

      m_pXTimestamp.CheckedChanged            +=  new EventHandler(this.OnNeedUpdatePreviewOverlays_);
      m_pXName.CheckedChanged                 +=  new EventHandler(this.OnNeedUpdatePreviewOverlays_);
      m_pXLocation.CheckedChanged             +=  new EventHandler(this.OnNeedUpdatePreviewOverlays_);

      m_pSplitFilesCheckBox.CheckedChanged    +=
        new EventHandler(this.OnSplitFilesCheckedChanged_);
      m_pSplitFilesComboBox.Validated         +=
        new EventHandler(this.OnSplitFilesComboBoxValidated_);

      // Progress reports from the native export handle reach UpdateProgress through this delegate.
      m_pVC.op_MemberSelection().ProgressEvent
        += new InteropProgressCb(this.UpdateProgress);

      m_pStartStopButton.Click += new EventHandler(this.OnStartStopClick_);
      m_pPauseResumeButton.Click += new EventHandler(this.OnPauseResumeClick_);
      m_pPreviewImagePanel.ImageBoundsChanged += new VoidHandler(this.OnImageBoundsChanged_);

      m_pDeviceTree.DeviceChecked += new DeviceAndBoolHandler(this.OnCheckedDeviceChanged_);
      m_pDeviceTree.DeviceUserChecked += new DeviceHandler(this.OnUserCheckedDeviceChanged_);
    }
    /// <summary>
    /// Builds the control tree. Every setting control is parented to the properties panel, so
    /// hiding that panel while exporting hides them all at once.
    /// </summary>
    protected virtual void AddControls_()
    {
      this.Panel_.Controls.Add(m_pPropertiesPanel);
      this.Panel_.Controls.Add(m_pPreviewPanel);
      this.Panel_.Controls.Add(m_pProgressPanel);
      this.Panel_.Controls.Add(m_pStartStopButton);
      this.Panel_.Controls.Add(m_pPauseResumeButton);

      m_pPropertiesPanel.Controls.Add(m_pPropertiesDivider);
      m_pPropertiesPanel.Controls.Add(m_pLExportType);
      m_pPropertiesPanel.Controls.Add(m_pCExportType);
      m_pPropertiesPanel.Controls.Add(m_pImageLimitCheckBox);
      m_pPropertiesPanel.Controls.Add(m_pImageLimit);
      m_pPropertiesPanel.Controls.Add(m_pImageLimitSuffixLabel);
      m_pPropertiesPanel.Controls.Add(m_pCopyPlayerCheckBox);
      m_pPropertiesPanel.Controls.Add(m_pLCompression);
      m_pPropertiesPanel.Controls.Add(m_pCCompression);
      m_pPropertiesPanel.Controls.Add(m_pLCoding);
      m_pPropertiesPanel.Controls.Add(m_pCCoding);
      m_pPropertiesPanel.Controls.Add(m_pRateFractionButton);
      m_pPropertiesPanel.Controls.Add(m_pRateFraction);
      m_pPropertiesPanel.Controls.Add(m_pRateFractionSuffixLabel);
      m_pPropertiesPanel.Controls.Add(m_pRatePeriodicButton);
      m_pPropertiesPanel.Controls.Add(m_pRatePeriodic);
      m_pPropertiesPanel.Controls.Add(m_pLResolution);
      m_pPropertiesPanel.Controls.Add(m_pCResolution);
      m_pPropertiesPanel.Controls.Add(m_roiButton);
      m_pPropertiesPanel.Controls.Add(m_pSplitFilesCheckBox);
      m_pPropertiesPanel.Controls.Add(m_pSplitFilesComboBox);
      m_pPropertiesPanel.Controls.Add(m_pSplitFilesPostLabel);
      m_pPropertiesPanel.Controls.Add(m_pXGaps);
      m_pPropertiesPanel.Controls.Add(m_pPrinterLabel);
      m_pPropertiesPanel.Controls.Add(m_pPrinter);
      m_pPropertiesPanel.Controls.Add(m_pPaperLabel);
      m_pPropertiesPanel.Controls.Add(m_pPaper);
      m_pPropertiesPanel.Controls.Add(m_pPageSettingsButton);
      m_pPropertiesPanel.Controls.Add(m_pPageUserTextButton);
      m_pPropertiesPanel.Controls.Add(m_pLOverlays);
      m_pPropertiesPanel.Controls.Add(m_pXTimestamp);
      m_pPropertiesPanel.Controls.Add(m_pXName);
      m_pPropertiesPanel.Controls.Add(m_pXLocation);
      m_pPropertiesPanel.Controls.Add(m_pPipelinePropertiesButton);

      // Preview and export panel.
      m_pPreviewPanel.Controls.Add(m_pPreviewDivider);
      m_pPreviewPanel.Controls.Add(m_pPreviewImagePanel);

      m_pProgressPanel.Controls.Add(m_pProgressDivider);
      m_pProgressPanel.Controls.Add(m_pProgressLabelFrames);
      m_pProgressPanel.Controls.Add(m_pProgressLabelData);
      m_pProgressPanel.Controls.Add(m_pProgressLabelEstimate);
      m_pProgressPanel.Controls.Add(m_pProgressLabelReport);
      m_pProgressPanel.Controls.Add(m_pProgressBar);
      
      // Device panel.
      this.Panel_.Controls.Add(m_pDevicePanel);
      m_pDevicePanel.Controls.Add(m_pDeviceDivider);
      m_pDevicePanel.Controls.Add(m_pDeviceTree);

      // The time divider and time range also live in the properties panel and are added last.
      m_pPropertiesPanel.Controls.Add(m_pTimeDivider);
      m_pPropertiesPanel.Controls.Add(m_pTimeRange);
    }
    /// <summary>
    /// Restores the last-used settings from the registry; each call supplies the value used when
    /// the key is absent.
    /// </summary>
    protected virtual void LoadDefaultValues_()
    {
      m_pCExportType.SelectedMappedValue = (ExportType_t)RegistryHelper.GetRegistryValue("ExportFormat", (int)ExportType_t.AVE);

      // The cutoff is stored in megabytes, and zero or less means no splitting.
      int nCutoffMB = RegistryHelper.GetRegistryValue("ExportCutoffMB", 0);
      m_pSplitFilesCheckBox.Checked = (nCutoffMB > 0);
      m_pSplitFilesComboBox.Enabled = (nCutoffMB > 0);
      if (nCutoffMB > 0)
      {
        // Clears the preset selection so the typed text counts as a custom size. The mapped value
        // is bytes, e.g. 100 MB << 20 = 104857600.
        m_pSplitFilesComboBox.SelectedIndex = -1;
        m_pSplitFilesComboBox.Text = nCutoffMB.ToString();
        m_pSplitFilesComboBox.SelectedMappedValue = (ulong)nCutoffMB << 20;
      }

      // Coding and compression fall back to whatever the combos already hold when no value is
      // saved.
      m_pCCoding.SelectedMappedValue =
        (ExportCoding_t)RegistryHelper.GetRegistryValue("ExportEncoder", (int)m_pCCoding.SelectedMappedValue);
      m_pXGaps.Checked =
        RegistryHelper.GetRegistryValue("ExportSkipGaps", true);
      m_pCCompression.SelectedMappedValue =
        (ExportCompr_t)RegistryHelper.GetRegistryValue("ExportCompression", (int)m_pCCompression.SelectedMappedValue);
      m_pXTimestamp.Checked =
        RegistryHelper.GetRegistryValue("ExportOverlayTime", true);
      m_pXName.Checked =
        RegistryHelper.GetRegistryValue("ExportOverlayName", false);
      m_pXLocation.Checked =
        RegistryHelper.GetRegistryValue("ExportOverlayLocation", false);

      // The copy-player setting is read only when PlayerExe_ is set.
      if (this.PlayerExe_ != null)
        m_pCopyPlayerCheckBox.Checked =
          RegistryHelper.GetRegistryValue("ExportCopyPlayer", true);
    }

    ///////////
    // Controls
    /////

    void OnTypeChange_(System.Object sender, EventArgs args)
    {
      // Type changes during an export are ignored. Otherwise the timeline duration is updated
      // first, then the subclass hook, the layout and the preview overlays, in that order.
      if (!m_bExporting)
      {
        this.UpdateTimelineType_();
        this.OnTypeChange_();
        this.DoLayout_();
        this.UpdatePreviewOverlays_();
      }
    }

    /// <summary>
    /// Raw pointer taken from m_pNativeImpl; callers need an unsafe context.
    /// </summary>
    protected unsafe ExportNativeImpl* NativeImpl
    {
      get
      {
        return m_pNativeImpl.GetRef();
      }
    }

    void OnEncoderChanged_(System.Object sender, EventArgs args)
    {
      // bShow is always true, so this reruns the layout only while the compression combo is
      // hidden.
      bool bShow = true;
      if (bShow != m_pCCompression.Visible)
      {
        // DoLayout_ hides and reshows the coding combo, which can take focus away; focus goes back
        // to it when it had focus before.
        bool bOldFocusIsCoder = m_pCCoding.Focused;
        DoLayout_();
        if (bOldFocusIsCoder)
          m_pCCoding.Focus();
      }
    }

    /////////////////
    // Helper methods
    /////

    private void PositionImagePanel_()
    {
      // Position the image panel within the preview panel.
      // Compute the zoom or shrink to keep the image within the bounds.
      Rectangle pBounds = m_pPreviewImagePanel.ImageBounds;
      // When there is no image yet, the preview uses the full kImagePanelWidth_ by
      // kImagePanelHeight_ box.
      int nWidth = (ushort)kImagePanelWidth_;
      int nHeight = (ushort)kImagePanelHeight_;

      if( !pBounds.IsEmpty )
      {
        // Fits the ROI part of the frame into the box while keeping its aspect ratio. A 1920x1080
        // frame with full ROI in a 320x240 box has ratio 1.78 > 1.33, so height becomes 320 / 1.78
        // = 180 and width stays 320.
        ushort nSourceWidth = (ushort)(pBounds.Width*m_roi.Width);
        ushort nSourceHeight = (ushort)(pBounds.Height*m_roi.Height);
        float fSourceRatio = (float)((double)nSourceWidth/nSourceHeight);
        float fTargetRatio = (float)((double)kImagePanelWidth_/kImagePanelHeight_);
        if( fSourceRatio > fTargetRatio )
          nHeight = (ushort)(kImagePanelWidth_/(double)fSourceRatio);
        else
          nWidth = (ushort)(kImagePanelHeight_*(double)fSourceRatio);
      }
      // The image is centred horizontally in the preview panel and vertically in the box under the
      // divider, e.g. (240 - 180) / 2 = 30 pixels down from nY.
      int nY = m_pPreviewDivider.Bottom + GuiClr.Layout.s_controlBuffer;
      Rectangle pPosition = new Rectangle(
        (m_pPreviewPanel.Width - nWidth)/2,
        (kImagePanelHeight_ - nHeight)/2 + nY,
        nWidth, nHeight );
      m_pPreviewImagePanel.Bounds = pPosition;
    }

    /// <summary>
    /// Builds an unshown Yes/No dialog listing the given file names between two prompts. The caller
    /// shows it and reads the result.
    /// </summary>
    Form CreateOverwriteForm(System.Collections.Generic.List<string> pFileNames)
    {
      Form pForm = new System.Windows.Forms.Form();
      pForm.Text = Localization.GetString("MainWindowTitle");
      pForm.FormBorderStyle = FormBorderStyle.FixedDialog;
      // Without a control box, the only way to close the dialog is the buttons, whose DialogResult
      // values close it with Yes or No when it is shown modally.
      pForm.ControlBox = false;
      pForm.StartPosition = FormStartPosition.CenterParent;

      System.Windows.Forms.Label pPromptBefore = new System.Windows.Forms.Label();
      ListBox pList = new System.Windows.Forms.ListBox();
      System.Windows.Forms.Label pPromptAfter = new System.Windows.Forms.Label();
      System.Windows.Forms.Button pYesButton = new System.Windows.Forms.Button();
      System.Windows.Forms.Button pNoButton = new System.Windows.Forms.Button();

      foreach (string pText in pFileNames)
      {
        pList.Items.Add(pText);
      }

      pPromptBefore.Text = Localization.GetString("ExportOverwriteMultiBeforePrompt");
      pPromptAfter.Text = Localization.GetString("ExportOverwriteMultiAfterPrompt");
      pYesButton.Text = Localization.GetString("YesButtonText");
      pNoButton.Text = Localization.GetString("NoButtonText");

      pYesButton.DialogResult = DialogResult.Yes;
      pNoButton.DialogResult = DialogResult.No;

      pForm.Controls.Add(pPromptBefore);
      pForm.Controls.Add(pList);
      pForm.Controls.Add(pPromptAfter);
      pForm.Controls.Add(pYesButton);
      pForm.Controls.Add(pNoButton);

      GuiClr.Layout.Stretch(pPromptBefore, kOverwriteWidth_, kOverwritePromptHeight_);
      GuiClr.Layout.Stretch(pList, kOverwriteWidth_, kOverwriteListHeight_);
      GuiClr.Layout.Stretch(pPromptAfter, kOverwriteWidth_, kOverwritePromptHeight_);

      GuiClr.Layout.PositionIn(pPromptBefore, pForm);
      GuiClr.Layout.PositionBelow(pList, pPromptBefore);
      GuiClr.Layout.PositionBelow(pPromptAfter, pList);

      // Position yes and no buttons center.
      int nListHalfWidth = pList.Width/2;
      int nListCenter = pList.Left + nListHalfWidth;
      GuiClr.Layout.Position(pYesButton, nListCenter - GuiClr.Layout.s_controlBuffer - pYesButton.Width, GuiClr.Layout.Below(pPromptAfter));
      GuiClr.Layout.PositionBeside(pNoButton, pYesButton);

      // The client area reaches from the form edge to Beside(pList) across and to
      // Below(pYesButton) down.
      pForm.ClientSize = new System.Drawing.Size(GuiClr.Layout.Beside(pList), GuiClr.Layout.Below(pYesButton));

      return pForm;
    }

    void OnImageLimitCheckedChanged_(System.Object sender, EventArgs args)
    {
      // The limit box can only be edited while its checkbox is ticked.
      m_pImageLimit.Enabled = m_pImageLimitCheckBox.Checked;
    }

    void ResetResolution_()
    {
      // Suggests the ROI part of the frame as the export resolution, e.g. 1920x1080 at ROI 0.5
      // gives 960x540, with a flag set only for AVI. With empty image bounds nothing changes.
      Rectangle pBounds = m_pPreviewImagePanel.ImageBounds;
      if( !pBounds.IsEmpty )
      {
        ushort width = (ushort)(pBounds.Width*m_roi.Width);
        ushort height = (ushort)(pBounds.Height*m_roi.Height);
        int nIsAVI = (m_pCExportType.SelectedMappedValue == ExportType_t.AVI) ? 1 : 0;
        m_pCResolution.SetResolution(width, height, nIsAVI > 0);
      }
    }

    unsafe void OnCheckedDeviceChanged_(CmnSys.DeviceAddress* device, [MarshalAs(UnmanagedType.U1)] bool bChecked)
    {
      // Both the device and the checked state are ignored; only the button states are refreshed.
      this.RefreshButtons_();
    }
    unsafe void OnUserCheckedDeviceChanged_(CmnSys.DeviceAddress* device)
    {
      // A device picked by the user starts with the whole frame as ROI, before SetDevice_ runs.
      m_roi = new RectangleF(0, 0, 1, 1);
      this.SetDevice_(device);
    }

    private void UpdateTimelineType_()
    {
      // Auto export, snapshots, Print and PDF use a single time point; the other mode and type
      // combinations pick a time span.
      if ((m_mode == ExportMode_t.AutoExport) || 
          (m_mode == ExportMode_t.Snapshot) ||
          (ExportType == ExportType_t.PRINT) || (ExportType == ExportType_t.PDF))
        m_pTimeRange.HasDuration = false;
      else
        m_pTimeRange.HasDuration = true;
    }
    
    /// <summary>
    /// Returns the split size in bytes, or 0 when splitting is off. A selected preset returns its
    /// mapped value. Otherwise the text is parsed as megabytes and shifted by 20, e.g. "250" gives
    /// 262144000.
    /// </summary>
    private ulong GetSplitFileSize_()
    {
      ushort nSplitFileMB = 0;
      if (m_pSplitFilesCheckBox.Checked)
      {
        if (m_pSplitFilesComboBox.SelectedIndex >= 0)
          return m_pSplitFilesComboBox.SelectedMappedValue;
        try
        {
          // Text that is not a number or exceeds 65535 throws; the exception is swallowed and the
          // size stays 0.
          nSplitFileMB = ushort.Parse(m_pSplitFilesComboBox.Text);
        }
        catch (System.Exception)
        {}
      }
      return ((ulong)nSplitFileMB << 20);
    }

    void OnSplitFilesCheckedChanged_(System.Object sender, EventArgs e)
    {
      m_pSplitFilesComboBox.Enabled = m_pSplitFilesCheckBox.Checked;
    }

    /// <summary>
    /// Clamps a typed split size to 20..65535 megabytes and replaces unparsable text with 100. For
    /// example "5" becomes "20", "70000" becomes "65535", and "abc" or "-5" become "100". Preset
    /// selections are left alone.
    /// </summary>
    void OnSplitFilesComboBoxValidated_(System.Object sender, EventArgs args)
    {
      if (m_pSplitFilesComboBox.SelectedIndex < 0)
      {
        try
        {
          uint nValue = uint.Parse(m_pSplitFilesComboBox.Text);
          if (nValue > ushort.MaxValue)
            m_pSplitFilesComboBox.Text = ushort.MaxValue.ToString();
          if (nValue < 20)
            m_pSplitFilesComboBox.Text = 20.ToString();
        }
        catch (System.Exception)
        {
          m_pSplitFilesComboBox.Text = 100.ToString();
        }
      }
    }

    void OnRateFractionButtonClick_(System.Object sender, EventArgs args)
    {
      // The two rate radio buttons are kept exclusive here, and only the input that belongs to the
      // checked one is enabled.
      m_pRateFractionButton.Checked = true;
      m_pRateFraction.Enabled = true;
      m_pRatePeriodicButton.Checked = false;
      m_pRatePeriodic.Enabled = false;
    }

    void OnRatePeriodicButtonClick_(System.Object sender, EventArgs args)
    {
      // Mirror of the fraction handler: periodic checked and editable, fraction cleared and
      // disabled.
      m_pRateFractionButton.Checked = false;
      m_pRateFraction.Enabled = false;
      m_pRatePeriodicButton.Checked = true;
      m_pRatePeriodic.Enabled = true;
    }

    void UpdatePageDescription_()
    {
      // Fills the printer and paper labels from default printer settings, created on first call.
      // Any exception, such as one thrown while reading printer data, is swallowed and leaves the
      // labels unchanged.
      try
      {
        if (m_pPrinterSettings == null)
          m_pPrinterSettings = new PrinterSettings();
        if (m_pPageSettings == null)
          m_pPageSettings = m_pPrinterSettings.DefaultPageSettings;
        m_pPrinter.Text = m_pPrinterSettings.PrinterName;
        m_pPaper.Text = m_pPageSettings.PaperSize.PaperName;
      }
      catch (System.Exception)
      {}
    }

    void OnImageBoundsChanged_()
    {
      // A new source size changes both the suggested resolution and the preview geometry; the
      // order matches ResetRoi_.
      this.ResetResolution_();
      this.PositionImagePanel_();
    }

    void ResetRoi_()
    {
      ExportType_t nType = m_pCExportType.SelectedMappedValue;
      // AVE, DNG and PGM always export the full frame, so their preview ROI is forced to (0,0,1,1)
      // without changing m_roi.
      RectangleF roi = (nType == ExportType_t.AVE || nType == ExportType_t.DNG || nType == ExportType_t.PGM)
        ? new RectangleF(0, 0, 1, 1) : m_roi;
      RectangleF zoom = m_pPreviewImagePanel.GetRoi();
      // Only when the target differs from the preview's current ROI are the ROI, resolution and
      // preview box updated.
      if (roi != zoom)
      {
        m_pPreviewImagePanel.SetRoi(ref roi);
        this.ResetResolution_();
        this.PositionImagePanel_();
      }
    }

    void OnResolutionChanged_(System.Object sender, EventArgs args)
    {
      // A resolution change only affects which buttons are enabled.
      this.RefreshButtons_();
    }
    String GetExtension_()
    {
      // Maps the selected type to a file extension; types without a case, such as PRINT, return an
      // empty string.
      switch (m_pCExportType.SelectedMappedValue)
      {
        case ExportType_t.AVE: return ".ave";
        case ExportType_t.AVI: return ".avi";
        case ExportType_t.PNG: return ".png";
        case ExportType_t.JPG: return ".jpg";
        case ExportType_t.DNG: return ".dng";
        case ExportType_t.TIF: return ".tif";
        case ExportType_t.PGM: return ".pgm";
        case ExportType_t.PDF: return ".pdf";
        case ExportType_t.WAV: return ".wav";
        default:
          return "";
      }
    }
  }
}
