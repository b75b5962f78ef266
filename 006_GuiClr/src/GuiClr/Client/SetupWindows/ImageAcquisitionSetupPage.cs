/*
 * Builds and runs a camera image-acquisition setup page. The page shows exposure, low-light,
 * image-adjustment, white-balance, focus and zoom controls only where the native implementation
 * reports the matching capability through HasCap_. DoLayout_ stacks the visible rows, then places
 * the zoom and focus rows below them, using m_zoomType, m_bCanPanTilt and m_bLockedManualFocus to
 * decide what appears. Change handlers re-derive which dependent controls are enabled. A 5-second
 * timer reissues the continuous PTZ command until a zoom button is released. Disposal stops that
 * command and releases views before the native handles and timers are disposed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Dev;
using Eagle;
using EagleClr;
using GuiClr.App;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.Controls;
using GuiClr.Client.ViewControls;
using NativeHandles;
using Net;
using std;

namespace GuiClr.Client.SetupWindows
{
   public partial class ImageAcquisitionSetupPage : ControlSetSetupPage
   {
      /// <summary>
      /// Static, so the page's bitmap can be fetched without creating the page.
      /// </summary>
      public static Image GetImage()
      {
         return ResourceLoader.GetBitmap("ImageAcquisition");
      }

      /// <summary>
      /// Each disposal sits in its own finally, so a throw from one step still lets every later
      /// step run. The order is Destruct_, base, native impl, device command handle, PTZ timer,
      /// exposure timer.
      /// </summary>
      [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
      protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
      {
         if (b)
         {
            try
            {
               // Runs before the handles and timers below are disposed, so the PTZ stop, view
               // close and event unsubscription still have live objects to work with.
               Destruct_();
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
                     ((IDisposable) m_pNativeImpl).Dispose();
                  }
                  finally
                  {
                     try
                     {
                        ((IDisposable) m_pDeviceCmdVC).Dispose();
                     }
                     finally
                     {
                        try
                        {
                           ((IDisposable) m_continuousPtzCmdTimer).Dispose();
                        }
                        finally
                        {
                           try
                           {
                              ((IDisposable) m_exposureRefreshTimer).Dispose();
                           }
                           finally
                           {
                           }
                        }
                     }
                  }
               }
            }
         }
         else
         {
            // The non-disposing path only tears down and calls base; it does not dispose the
            // managed handles or timers.
            try
            {
               Destruct_();
            }
            finally
            {
               base.Dispose(false);
            }
         }
      }

      [SuppressMessage("ReSharper", "ObjectCreationAsStatement")]
      private void Construct_()
      {
         // The flags are OR-ed together, so the page offers five buttons: apply to devices,
         // restore defaults, cancel, OK and apply.
         SetupButtons = (SetupButton_t.applyToDevices |
                         SetupButton_t.restoreDefaults |
                         SetupButton_t.cancel |
                         SetupButton_t.ok |
                         SetupButton_t.apply);

         // The interval is in milliseconds, so each tick comes 5 seconds apart. Each tick reissues
         // the PTZ command through DoContinuousPtzCommand_; the zoom button-up handlers call
         // StopContinuousPtzCommand_.
         m_continuousPtzCmdTimer.Interval = 5000;
         m_continuousPtzCmdTimer.Tick += OnContinousPtzCmdTimerTick_;
      }

      private unsafe void Destruct_()
      {
         // Stops any running continuous zoom before the view and handlers it may rely on are torn
         // down.
         StopContinuousPtzCommand_();
         CloseCSView_();

         GuiManager.Instance.RemoveMouseWheelHandler(m_pSettingsPanel);

         ClientSystemHandle pClientSystemVC = null;
         // The singleton is returned through a ref into a handle that must itself be disposed.
         ClientSystemVC.get_Instance(ref pClientSystemVC);

         // b stays false only if the try block throws. In that case the finally disposes the
         // handle and the exception propagates; on success the handle is disposed after the block
         // instead, so it is disposed once on either path.
         var b = false;
         try
         {
            // The handle can wrap null, so the NewServerList unsubscription happens only when an
            // instance exists.
            if (pClientSystemVC.Get() != null)
            {
               pClientSystemVC.op_MemberSelection().NewServerList -= OnNewServerList_;
            }

            // Stops further exposure refresh ticks during teardown; Dispose(true) disposes the
            // timer itself afterwards.
            m_exposureRefreshTimer.Enabled = false;

            if (m_pHistogram != null)
            {
               ((IDisposable) m_pHistogram).Dispose();
            }
            // Clearing the field after disposal makes any later Destruct_ call skip the Dispose.
            m_pHistogram = null;

            if (m_pImagePanel != null)
            {
               ((IDisposable) m_pImagePanel).Dispose();
            }
            m_pImagePanel = null;

            b = true;
         }
         finally
         {
            if (!b)
            {
               pClientSystemVC.Dispose();
            }
         }

         pClientSystemVC.Dispose();
      }

      private void OnExposureChanged_(object sender, EventArgs e)
      {
         // A SelectedIndex of -1 means there is no selection, so nothing is changed.
         if (m_pExposureComboBox.SelectedIndex >= 0)
         {
            // bExp is true when the selected mapped value is 0. Example: bExp true with the
            // manualGain cap but without manualIris disables the gain row and leaves both iris
            // rows enabled.
            var bExp = (m_pExposureComboBox.SelectedMappedValue == 0);

            m_pGainLabel.Enabled                      = Convert.ToBoolean(!(bExp && HasCap_(SetupExposureCap_t.manualGain)));
            m_pGainComboBox.ForceDisable              = (bExp && HasCap_(SetupExposureCap_t.manualGain));
            m_pIrisLabel.Enabled                      = Convert.ToBoolean(!(bExp && HasCap_(SetupExposureCap_t.manualIris)));
            m_pIrisComboBox.ForceDisable              = (bExp && HasCap_(SetupExposureCap_t.manualIris));
            m_pIrisRangedLabel.Enabled                = Convert.ToBoolean(!(bExp && HasCap_(SetupExposureCap_t.manualIris)));
            m_pIrisRangedComboBox.ForceDisable        = (bExp && HasCap_(SetupExposureCap_t.manualIris));
            // The priority row works the other way round from gain and iris. It is enabled only
            // when bExp is true and the priority cap exists, and it is disabled otherwise.
            var priority                              = Convert.ToBoolean(bExp && HasCap_(SetupExposureCap_t.priority));
            m_pExposurePriorityLabel.Enabled          = Convert.ToBoolean(priority);
            m_pExposurePriorityComboBox.ForceDisable  = (priority == false);
         }
      }

      /// <summary>
      /// The list pointer is not read; each new server list just re-checks the focus properties of
      /// the currently selected device.
      /// </summary>
      private unsafe void OnNewServerList_(ServerListInfo* list)
      {
         CheckCameraFocusProperties_(GetSelectedDevice());
      }

      /// <summary>
      /// Releasing either zoom button ends the continuous command that the timer keeps reissuing.
      /// </summary>
      private void OnZoomInButtonUp_(object sender, MouseEventArgs e)
      {
         StopContinuousPtzCommand_();
      }

      private void OnZoomOutButtonUp_(object sender, MouseEventArgs e)
      {
         StopContinuousPtzCommand_();
      }

      private void OnContinousPtzCmdTimerTick_(object sender, EventArgs e)
      {
         DoContinuousPtzCommand_();
      }

      /// <summary>
      /// Chooses which zoom buttons DoLayout_ shows: none hides the zoom label and every button,
      /// continuous shows an in/out pair, and discrete shows four buttons with small and large
      /// steps.
      /// </summary>
      private enum ZoomType_t
      {
         none,
         continuous,
         discrete,
      }

      /// <summary>
      /// Layout is suspended on both the page and the settings panel for the whole pass, and
      /// resumed at the end in reverse order.
      /// </summary>
      private void DoLayout_()
      {
         SuspendLayout();
         m_pSettingsPanel.SuspendLayout();

         var width       = m_pSettingsPanel.ClientSize.Width;
         var bufferSmall = GuiClr.Layout.s_controlBuffer;
         var bufferLarge = GuiClr.Layout.s_controlBufferLarge;
         // Example: a client width of 400 with bufferLarge 10 gives columnWidth 370 and
         // colBufWidth 360. Each divider is then 180 wide, and focusDividerX is (370-180-10)/2+10
         // = 100.
         var columnWidth = width - bufferLarge*3;
         var colBufWidth = columnWidth - bufferLarge;
         // AutoScrollPosition.Y is zero or negative when the panel is scrolled, so adding it keeps
         // positions relative to the scrolled content.
         var top         = m_pSettingsPanel.AutoScrollPosition.Y + bufferSmall;

         var lowLightDividerWidth        = (Int32) (colBufWidth*0.50);
         var postWBDividerWidth          = (Int32) (colBufWidth*0.50);
         var imageAdjustDividerWidth     = (Int32) (colBufWidth*0.50);
         var focusDividerWidth           = (Int32) (colBufWidth*0.50);
         var focusDividerX               = (columnWidth - focusDividerWidth - bufferLarge)/2 + bufferLarge;

         m_pLowLightDivider.Width        = lowLightDividerWidth;
         m_pImageAdjustmentDivider.Width = imageAdjustDividerWidth;
         m_pWhiteBalanceDivider.Width    = postWBDividerWidth;
         m_pFocusDivider.Width           = focusDividerWidth;

         // Used only as the visibility flag for the low-light divider row.
         var hasMaxSettings      = Convert.ToBoolean(HasCap_(SetupExposureCap_t.maxExposure) || HasCap_(SetupExposureCap_t.maxGain));
         var hasImageAdjustments = Convert.ToBoolean(HasCap_(SetupAcquisitionCap_t.brightness) ||
                                                     HasCap_(SetupAcquisitionCap_t.saturation) ||
                                                     HasCap_(SetupAcquisitionCap_t.sharpness) ||
                                                     HasCap_(SetupAcquisitionCap_t.contrast));
         // Exposure priority needs both the priority and autoExposure caps; OnExposureChanged_
         // checks priority alone.
         var hasExposurePriority = Convert.ToBoolean(HasCap_(SetupExposureCap_t.priority) && HasCap_(SetupExposureCap_t.autoExposure));

         //-------------------------
         //     Low Light SECTION
         //-------------------------
         var exposureGroup         = new LayoutGroup_t(m_pExposureLabel,        m_pExposureComboBox,        HasCap_(SetupExposureCap_t.exposure));
         var gainGroup             = new LayoutGroup_t(m_pGainLabel,            m_pGainComboBox,            HasCap_(SetupExposureCap_t.gains));
         // The hiRezIrises cap makes this row and the ranged iris row mutually exclusive, so at
         // most one iris row is shown.
         var irisGroup             = new LayoutGroup_t(m_pIrisLabel,            m_pIrisComboBox,            HasCap_(SetupExposureCap_t.irises) && !HasCap_(SetupExposureCap_t.hiRezIrises));
         var rangedIrisGroup       = new LayoutGroup_t(m_pIrisRangedLabel,      m_pIrisRangedComboBox,      HasCap_(SetupExposureCap_t.irises) && HasCap_(SetupExposureCap_t.hiRezIrises));
         var nightModeGroup        = new LayoutGroup_t(m_pNightModeLabel,       m_pNightModeComboBox,       HasCap_(SetupAcquisitionCap_t.nightMode));
         var illumSyncFreqGroup    = new LayoutGroup_t(m_pIlluminationFreqLabel,m_pIllumSyncFreqComboBox,   HasCap_(SetupAcquisitionCap_t.illuminationFreq));
         // A null label gives a row that holds only the checkbox.
         var backLightCompCBGroup  = new LayoutGroup_t(null,                    m_pBackLightCompCheckBox,   HasCap_(SetupAcquisitionCap_t.backLightComp));
         var backLightCompLevel    = new LayoutGroup_t(m_pBackLightCompLabel,   m_pBackLightCompTrackBar,   HasCap_(SetupAcquisitionCap_t.backLightCompLevel));
         var wideDynamicRangeCBGrp = new LayoutGroup_t(null,                    m_pWideDynamicRangeCheckBox, HasCap_(SetupAcquisitionCap_t.wideDynamicRange));
         var wideDynamicRangeLevel = new LayoutGroup_t(m_pWideDynamicRangeLabel,m_pWideDynamicRangeTrackBar,HasCap_(SetupAcquisitionCap_t.wideDynamicRangeLevel));
         // A divider is passed as both label and control so it takes up one row in the grid.
         var lowLightDivider       = new LayoutGroup_t(m_pLowLightDivider,      m_pLowLightDivider,         hasMaxSettings);

         //-------------------------
         //     Post WB SECTION
         //-------------------------
         var maxExposureGroup      = new LayoutGroup_t(m_pMaxExposureLabel,     m_pMaxExposureComboBox,     HasCap_(SetupExposureCap_t.maxExposure));
         var maxGainGroup          = new LayoutGroup_t(m_pMaxGainLabel,         m_pMaxGainComboBox,         HasCap_(SetupExposureCap_t.maxGain)); 
         var expPriorityGroup      = new LayoutGroup_t(m_pExposurePriorityLabel,m_pExposurePriorityComboBox,hasExposurePriority);
         var imageAdjustDivider    = new LayoutGroup_t(m_pImageAdjustmentDivider,m_pImageAdjustmentDivider, hasImageAdjustments);
         var saturationGroup       = new LayoutGroup_t(m_pSaturationLabel,      m_pSaturationTrackBar,      HasCap_(SetupAcquisitionCap_t.saturation)); 
         var sharpnessGroup        = new LayoutGroup_t(m_pSharpeningLabel,      m_pSharpeningTrackBar,      HasCap_(SetupAcquisitionCap_t.sharpness));
         var brightnessGroup       = new LayoutGroup_t(m_pBrightnessLabel,      m_pBrightnessTrackBar,      HasCap_(SetupAcquisitionCap_t.brightness));
         var contrastGroup         = new LayoutGroup_t(m_pContrastLabel,        m_pContrastTrackBar,        HasCap_(SetupAcquisitionCap_t.contrast));
         var imageRotationGroup    = new LayoutGroup_t(m_pImageRotationLabel,   m_pImageRotationComboBox,   HasCap_(SetupAcquisitionCap_t.rotation));
         var colorSettingsDivider  = new LayoutGroup_t(m_pWhiteBalanceDivider,  m_pWhiteBalanceDivider,      HasCap_(SetupAcquisitionCap_t.colourSettings));
         // Both white-balance radio rows need the colourSettings and colourPresets caps; they pass
         // a null control because a radio button is its own row.
         var autoWhiteBalanceGroup = new LayoutGroup_t(m_pAutoWhiteBalanceYesButton,null, HasCap_(SetupAcquisitionCap_t.colourSettings) && HasCap_(SetupAcquisitionCap_t.colourPresets));
         var manWhiteBalanceGroup  = new LayoutGroup_t(m_pAutoWhiteBalanceNoButton, null, HasCap_(SetupAcquisitionCap_t.colourSettings) && HasCap_(SetupAcquisitionCap_t.colourPresets));
         var redGainGroup          = new LayoutGroup_t(m_pRGBTrackBars.RedLabel,        m_pRGBTrackBars.RedTrackBar,   HasCap_(SetupAcquisitionCap_t.colourSettings));
         var blueGainGroup         = new LayoutGroup_t(m_pRGBTrackBars.BlueLabel,       m_pRGBTrackBars.BlueTrackBar,  HasCap_(SetupAcquisitionCap_t.colourSettings));

         // The array order is the vertical order handed to GridLayout. Its return value is used as
         // the height of the settings block, and the focus section is placed from it.
         var locs = new[] {
               exposureGroup,
               gainGroup,
               irisGroup,
               rangedIrisGroup,
               nightModeGroup,
               illumSyncFreqGroup,
               backLightCompCBGroup,
               backLightCompLevel,
               wideDynamicRangeCBGrp,
               wideDynamicRangeLevel,
               lowLightDivider,
               maxExposureGroup,
               maxGainGroup,
               expPriorityGroup,
               imageAdjustDivider,
               saturationGroup,
               sharpnessGroup,
               brightnessGroup,
               contrastGroup,
               imageRotationGroup,
               colorSettingsDivider,
               autoWhiteBalanceGroup,
               manWhiteBalanceGroup,
               redGainGroup,
               blueGainGroup };

         var settingsHeight = GuiClr.Layout.GridLayout(bufferLarge, columnWidth, top, locs);

         // These run after GridLayout so they adjust the positions it assigned, dropping each
         // label 2 pixels below the top of its track bar.
         m_pBackLightCompLabel.Top      = m_pBackLightCompTrackBar.Top     + 2;
         m_pWideDynamicRangeLabel.Top   = m_pWideDynamicRangeTrackBar.Top  + 2;
         m_pSharpeningLabel.Top  = m_pSharpeningTrackBar.Top + 2;
         m_pSaturationLabel.Top  = m_pSaturationTrackBar.Top + 2;
         m_pBrightnessLabel.Top  = m_pBrightnessTrackBar.Top + 2;
         m_pContrastLabel.Top    = m_pContrastTrackBar.Top + 2;

         // Both white-balance radios are forced to the left buffer, whatever column the grid
         // placed them in.
         m_pAutoWhiteBalanceYesButton.Left = bufferLarge;
         m_pAutoWhiteBalanceNoButton.Left  = bufferLarge;

         //--------------------------
         // FOCUS AND PAN/TILT/ZOOM SECTION
         //--------------------------
         GuiClr.Layout.Position(m_pFocusDivider, focusDividerX, GuiClr.Layout.s_controlBuffer + settingsHeight);
         // When pan/tilt is available, the set-focus, focus-mode and focal-length controls are all
         // treated as unavailable.
         var hasSetFocus = Convert.ToBoolean(HasCap_(SetupAcquisitionCap_t.setFocal) && !m_bCanPanTilt);
         var hasFocusMode = Convert.ToBoolean((HasCap_(SetupAcquisitionCap_t.focusMode) && !m_bCanPanTilt));
         var hasGetFocalLength = Convert.ToBoolean((HasCap_(SetupAcquisitionCap_t.getFocalLength) && !m_bCanPanTilt));
         m_pFocusDivider.Visible = (hasSetFocus || (m_zoomType != ZoomType_t.none));

         // focusTop tracks the next free vertical position. If the zoom type is none it stays just
         // below the focus divider.
         var focusTop = GuiClr.Layout.BelowLarge(m_pFocusDivider);
         m_pZoomLabel.Visible = (m_zoomType != ZoomType_t.none);
         m_pZoomInContinuousButton.Visible = (m_zoomType == ZoomType_t.continuous);
         m_pZoomOutContinuousButton.Visible = (m_zoomType == ZoomType_t.continuous);
         m_pZoomInSmallButton.Visible = (m_zoomType == ZoomType_t.discrete);
         m_pZoomOutSmallButton.Visible = (m_zoomType == ZoomType_t.discrete);
         m_pZoomInLargeButton.Visible = (m_zoomType == ZoomType_t.discrete);
         m_pZoomOutLargeButton.Visible = (m_zoomType == ZoomType_t.discrete);
         switch (m_zoomType)
         {
            case ZoomType_t.continuous:
               GuiClr.Layout.Position(m_pZoomLabel, bufferLarge, focusTop);
               GuiClr.Layout.PositionRightOf(m_pZoomInContinuousButton, m_pZoomLabel);
               GuiClr.Layout.PositionRightOf(m_pZoomOutContinuousButton, m_pZoomInContinuousButton);
               focusTop = GuiClr.Layout.Below(m_pZoomInContinuousButton);
               break;
            case ZoomType_t.discrete:
               GuiClr.Layout.Position(m_pZoomLabel, bufferLarge, focusTop);
               // Discrete buttons run left to right as zoom out large, zoom out small, zoom in
               // small, zoom in large.
               GuiClr.Layout.PositionRightOf(m_pZoomOutLargeButton, m_pZoomLabel);
               GuiClr.Layout.PositionRightOf(m_pZoomOutSmallButton, m_pZoomOutLargeButton);
               GuiClr.Layout.PositionRightOf(m_pZoomInSmallButton, m_pZoomOutSmallButton);
               GuiClr.Layout.PositionRightOf(m_pZoomInLargeButton, m_pZoomInSmallButton);
               focusTop = GuiClr.Layout.Below(m_pZoomInLargeButton);
               break;
         }

         //--------------------------
         // FOCUS
         //--------------------------
         var autoFocusMode = new LayoutGroup_t(m_pAutoFocusModeButton, null, Convert.ToBoolean(hasFocusMode && hasSetFocus));
         // The focus-mode radios appear only when both the focus-mode and set-focus checks hold,
         // that is, without pan/tilt.
         var manFocusMode  = new LayoutGroup_t(m_pManualFocusModeButton, null, Convert.ToBoolean(hasFocusMode && hasSetFocus));

         var focusModeLocs = new[]   { autoFocusMode, manFocusMode   };
         // GridLayout's return value replaces focusTop, so the focus command row starts below the
         // radios.
         focusTop = GuiClr.Layout.GridLayout(bufferLarge, columnWidth, focusTop, focusModeLocs);
         m_pAutoFocusModeButton.Left = bufferLarge;
         m_pManualFocusModeButton.Left = bufferLarge;

         m_pFocusCmdLabel.Visible       = hasSetFocus;
         m_pFocusCmdZero.Visible        = hasSetFocus;
         m_pFocusCmdToZeroLarge.Visible = hasSetFocus;
         m_pFocusCmdToZeroSmall.Visible = hasSetFocus;
         m_pFocusCmdToInfinitySmall.Visible = hasSetFocus;
         m_pFocusCmdToInfinityLarge.Visible = hasSetFocus;
         m_pFocusCmdInfinity.Visible        = hasSetFocus;
         m_pFocusCmdOneShot.Visible         = hasGetFocalLength;
         // The warning is visible only when set-focus is available and manual focus is locked.
         m_pManualFocusWarningLabel.Visible = (hasSetFocus && m_bLockedManualFocus);

         // When neither flag holds, the whole focus command row is skipped and focusTop is left
         // unchanged.
         if (hasSetFocus || hasGetFocalLength)
         {
            GuiClr.Layout.Position(m_pFocusCmdLabel, bufferLarge, GuiClr.Layout.s_controlBufferLarge + focusTop);
            var left = GuiClr.Layout.Beside(m_pFocusCmdLabel);
            if (hasGetFocalLength)
            {
               // The one-shot button, when present, takes the first slot beside the label and
               // pushes the set-focus buttons further right.
               GuiClr.Layout.Position(m_pFocusCmdOneShot, left, GuiClr.Layout.VCenter(m_pFocusCmdOneShot, m_pFocusCmdLabel));
               focusTop = GuiClr.Layout.Below(m_pFocusCmdOneShot);
               left = GuiClr.Layout.Beside(m_pFocusCmdOneShot);
            }
            if (hasSetFocus)
            {
               // The set-focus buttons are chained with zero spacing in order: zero, large and
               // small steps toward zero, small and large steps toward infinity, then infinity.
               GuiClr.Layout.Position(m_pFocusCmdZero, left, GuiClr.Layout.VCenter(m_pFocusCmdZero, m_pFocusCmdLabel));
               GuiClr.Layout.PositionBeside(m_pFocusCmdToZeroLarge, m_pFocusCmdZero, 0);
               GuiClr.Layout.PositionBeside(m_pFocusCmdToZeroSmall, m_pFocusCmdToZeroLarge, 0);
               GuiClr.Layout.PositionBeside(m_pFocusCmdToInfinitySmall, m_pFocusCmdToZeroSmall, 0);
               GuiClr.Layout.PositionBeside(m_pFocusCmdToInfinityLarge, m_pFocusCmdToInfinitySmall, 0);
               GuiClr.Layout.PositionBeside(m_pFocusCmdInfinity, m_pFocusCmdToInfinityLarge, 0);
               focusTop = GuiClr.Layout.Below(m_pFocusCmdToZeroSmall);
               GuiClr.Layout.Beside(m_pFocusCmdInfinity);
            }
         }
         // The warning label is placed whenever manual focus is locked, but hasSetFocus still
         // decides whether it is visible.
         if (m_bLockedManualFocus)
         {
            GuiClr.Layout.Position(m_pManualFocusWarningLabel, bufferLarge, focusTop);
            m_pManualFocusWarningLabel.ResizeToWidth(colBufWidth);
         }
         // Re-derives the enabled state of the backlight and wide-dynamic-range level rows after
         // layout, since visibility has just changed.
         UpdateBackLightCompItems_();
         UpdateWideDynamicRangeItems_();

         // Every layout pass starts with the RGB track bars disabled; OnAutoWhiteBalanceChanged_
         // later sets this flag from the selected radio.
         m_pRGBTrackBars.ForceDisable = true;

         m_pSettingsPanel.ResumeLayout();
         ResumeLayout();
      }

      private void OnAutoWhiteBalanceChanged_(object sender, EventArgs e)
      {
         // The checked radio's mapped boolean is used directly as the disable flag, so a true
         // mapping greys out the red and blue track bars.
         m_pRGBTrackBars.ForceDisable = m_pAutoWhiteBalanceButtons.CheckedMappedValue;
      }

      private void OnFocusModeChanged_(object sender, EventArgs e)
      {
         // && binds tighter than ||, so this reads (no focusMode cap and the setFocal cap) or
         // manual checked. Example: a device with setFocal but no focusMode keeps the focus
         // buttons enabled whatever the radios show.
         var bManFocusMode = Convert.ToBoolean(!HasCap_(SetupAcquisitionCap_t.focusMode) &&
                             HasCap_(SetupAcquisitionCap_t.setFocal) ||
                             m_pManualFocusModeButton.Checked);

         m_pFocusCmdLabel.Enabled       = bManFocusMode;
         m_pFocusCmdZero.Enabled        = bManFocusMode;
         m_pFocusCmdToZeroSmall.Enabled = bManFocusMode;
         m_pFocusCmdToZeroLarge.Enabled = bManFocusMode;
         m_pFocusCmdInfinity.Enabled    = bManFocusMode;
         m_pFocusCmdToInfinitySmall.Enabled = bManFocusMode;
         m_pFocusCmdToInfinityLarge.Enabled = bManFocusMode;
         m_pFocusCmdLabel.Enabled       = bManFocusMode;
         m_pFocusCmdOneShot.Enabled     = bManFocusMode;
      }

      private void UpdateWideDynamicRangeItems_()
      {
         // Same precedence: the level row is enabled when the level cap exists without a separate
         // on/off checkbox cap, or when the checkbox is checked.
         var enable = Convert.ToBoolean(!HasCap_(SetupAcquisitionCap_t.wideDynamicRange) &&
                      HasCap_(SetupAcquisitionCap_t.wideDynamicRangeLevel) || m_pWideDynamicRangeCheckBox.Checked);
         m_pWideDynamicRangeLabel.Enabled = enable;
         m_pWideDynamicRangeTrackBar.ForceDisable = (enable == false);
      }

      private void UpdateBackLightCompItems_()
      {
         // Example: with backLightCompLevel but no backLightComp cap, the track bar stays enabled
         // even though its checkbox row is hidden.
         var enable = Convert.ToBoolean(!HasCap_(SetupAcquisitionCap_t.backLightComp) &&
                                        HasCap_(SetupAcquisitionCap_t.backLightCompLevel) ||
                                        m_pBackLightCompCheckBox.Checked);
         m_pBackLightCompLabel.Enabled = enable;
         m_pBackLightCompTrackBar.ForceDisable = (enable == false);
      }

      [return:MarshalAs(UnmanagedType.U1)]
      private unsafe bool HasCap_(SetupAcquisitionCap_t cap)
      {
         // Forwards to the native implementation by casting its member pointer; every visibility
         // and enable decision on the page goes through checks like this.
         return (((NativeWordJ*) m_pNativeImpl.op_MemberSelection())->HasCap_(cap));
      }


      private System.Windows.Forms.ToolTip m_pToolTip;
      private System.Windows.Forms.GroupBox m_pSettingsGroupBox;
      private System.Windows.Forms.UserControl m_pSettingsPanel;
      private System.Windows.Forms.Label m_pExposureLabel;
      private ExposureComboBox m_pExposureComboBox;
      private System.Windows.Forms.Label m_pMaxExposureLabel;
      private U64MappedValueInfoItemComboBox_t m_pMaxExposureComboBox;
      private System.Windows.Forms.Label m_pExposurePriorityLabel;
      private BoolMappedValueInfoItemComboBox_t m_pExposurePriorityComboBox;
      private System.Windows.Forms.Label m_pGainLabel;
      private GainComboBox m_pGainComboBox;
      private System.Windows.Forms.Label m_pMaxGainLabel;
      private FloatMappedValueInfoItemComboBox_t m_pMaxGainComboBox;
      private System.Windows.Forms.Label m_pIlluminationFreqLabel;
      private FloatMappedValueInfoItemComboBox_t m_pIllumSyncFreqComboBox;
      private System.Windows.Forms.Label m_pIrisLabel;
      private EnumMappedValueInfoItemComboBox_t m_pIrisComboBox;
      private System.Windows.Forms.Label m_pIrisRangedLabel;
      private IrisComboBox m_pIrisRangedComboBox;
      private System.Windows.Forms.Label m_pNightModeLabel;
      private EnumMappedValueInfoItemComboBox_t m_pNightModeComboBox;
      private BoolInfoItemCheckBox m_pBackLightCompCheckBox;
      private System.Windows.Forms.Label m_pBackLightCompLabel;
      private NumericTrackBar m_pBackLightCompTrackBar;
      private BoolInfoItemCheckBox m_pWideDynamicRangeCheckBox;
      private System.Windows.Forms.Label m_pWideDynamicRangeLabel;
      private NumericTrackBar m_pWideDynamicRangeTrackBar;
      private Divider m_pLowLightDivider;
      private Divider m_pWhiteBalanceDivider;
      private MappedRadioGroup m_pAutoWhiteBalanceButtons;
      private System.Windows.Forms.RadioButton m_pAutoWhiteBalanceYesButton;
      private System.Windows.Forms.RadioButton m_pAutoWhiteBalanceNoButton;
      private ColourInfoItemRGBTrackBars m_pRGBTrackBars;
      private Divider m_pImageAdjustmentDivider;
      private System.Windows.Forms.Label m_pBrightnessLabel;
      private NumericTrackBar m_pBrightnessTrackBar;
      private System.Windows.Forms.Label m_pSaturationLabel;
      private NumericTrackBar m_pSaturationTrackBar;
      private System.Windows.Forms.Label m_pSharpeningLabel;
      private NumericTrackBar m_pSharpeningTrackBar;
      private System.Windows.Forms.Label m_pContrastLabel;
      private NumericTrackBar m_pContrastTrackBar;
      private System.Windows.Forms.Label m_pImageRotationLabel;
      private EnumMappedValueInfoItemComboBox_t m_pImageRotationComboBox;
      private Divider m_pFocusDivider;
      private System.Windows.Forms.Label m_pZoomLabel;
      private System.Windows.Forms.Button m_pZoomInContinuousButton;
      private System.Windows.Forms.Button m_pZoomOutContinuousButton;
      private System.Windows.Forms.Button m_pZoomInSmallButton;
      private System.Windows.Forms.Button m_pZoomOutSmallButton;
      private System.Windows.Forms.Button m_pZoomInLargeButton;
      private System.Windows.Forms.Button m_pZoomOutLargeButton;
      private MappedRadioGroup m_pAutoFocusModeButtons;
      private System.Windows.Forms.RadioButton m_pAutoFocusModeButton;
      private System.Windows.Forms.RadioButton m_pManualFocusModeButton;
      private System.Windows.Forms.Label m_pFocusCmdLabel;
      private System.Windows.Forms.Button m_pFocusCmdZero;
      private System.Windows.Forms.Button m_pFocusCmdToZeroSmall;
      private System.Windows.Forms.Button m_pFocusCmdToZeroLarge;
      private System.Windows.Forms.Button m_pFocusCmdInfinity;
      private System.Windows.Forms.Button m_pFocusCmdToInfinitySmall;
      private System.Windows.Forms.Button m_pFocusCmdToInfinityLarge;
      private GuiClr.Base.Controls.Button m_pFocusCmdOneShot;
      private GuiClr.Base.Controls.Label m_pManualFocusWarningLabel;
      private System.Windows.Forms.Panel m_pImagePanelParent;
      private GuiClr.ImagePanel.ImagePanelToolbar m_pToolbar;
      private SetupPageImagePanel m_pImagePanel;
      private System.Windows.Forms.Label m_pCurrentExposureLabel;
      private System.Windows.Forms.GroupBox m_pHistogramGroupBox;
      private GuiClr.ImagePanel.HistogramView m_pHistogram;
      /// <summary>
      /// Disabled in Destruct_ and disposed last in Dispose(true).
      /// </summary>
      private readonly System.Windows.Forms.Timer m_exposureRefreshTimer;
      /// <summary>
      /// When set, the manual-focus warning label is placed in DoLayout_, and it shows whenever
      /// set-focus is also available.
      /// </summary>
      private Boolean m_bLockedManualFocus;
      /// <summary>
      /// Read by DoLayout_ to decide which zoom buttons to show and where the focus rows start.
      /// </summary>
      private ZoomType_t m_zoomType;
      /// <summary>
      /// When true, DoLayout_ hides the set-focus, focus-mode and focal-length controls.
      /// </summary>
      private Boolean m_bCanPanTilt;
      private Boolean m_bSubmitExposureChanges;
      private Boolean m_bCompactLayout;
      /// <summary>
      /// Reissues the continuous PTZ command on each tick; it is disposed in Dispose(true) after
      /// Destruct_ has stopped the command.
      /// </summary>
      private readonly System.Windows.Forms.Timer m_continuousPtzCmdTimer;
      /// <summary>
      /// Disposed only on the disposing path, after the native implementation handle.
      /// </summary>
      private readonly ViewControlHandle2 m_pDeviceCmdVC;
      /// <summary>
      /// Backs every HasCap_ query; it is disposed in Dispose(true) only after Destruct_ and base
      /// disposal have finished.
      /// </summary>
      private readonly ImageAcquisitionNativeHandle m_pNativeImpl;
   }
}
