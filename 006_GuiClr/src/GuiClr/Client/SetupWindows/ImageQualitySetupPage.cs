/*
 * Defines a setup page made of labelled combo boxes, up-down counters, a check box and an image
 * preview panel. The part shown here picks the page's buttons, supplies its icon and tears it
 * down. Dispose runs Destruct_ first, then the base control disposal, then releases the native
 * capabilities holder, each in a finally so later steps still run. The NativeHandles holder below
 * owns a native pointer for the import-settings page and frees it through Module1.ReleaseOwned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GuiClr.Base;
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using GuiClr.Client.Controls;
using GuiClr.ImagePanel;
using Eagle;
using NativeHandles;
using Label = System.Windows.Forms.Label;

namespace GuiClr.Client.SetupWindows
{
public partial class ImageQualitySetupPage : ControlSetSetupPage
{
   private Panel m_pImagePanelParent;
   private ImagePanelToolbar m_pToolbar;
   private SetupPageImagePanel m_pImagePanel;

   private GroupBox m_pGroupBox;
   private Label m_pCompressionTypeLabel;
   private EnumMappedValueInfoItemComboBox_t m_pCompressionType;
   private Divider m_pCompressionTypeDivider;
   private Label m_pCbrVbrLabel;
   private BoolMappedValueInfoItemComboBox_t m_pCbrVbr;
   private Label m_pFrameRateLabel;
   private FrameRateInfoItemControl m_pFrameRate;
   private Label m_pFrameRateValue;
   private Label m_pImageQualityLabel;
   private ImageQualityComboBox m_pImageQuality;
   private Label m_pConstBitRateLabel;
   private U32InfoItemUpDown m_pConstBitRate;
   private Label m_pConstBitRatePostLabel;
   private Label m_pMaxBitRateLabel;
   private U32InfoItemUpDown m_pMaxBitRate;
   private Label m_pMaxBitRatePostLabel;
   private Label m_pBitRatePriorityLabel;
   private EnumMappedValueInfoItemComboBox_t m_pBitRatePriority;
   private Label m_p2cif4cifLabel;
   private BoolMappedValueInfoItemComboBox_t m_p2cif4cif;
   private Label m_pResolutionLabel;
   private EnumInfoItemComboBox m_pResolution;
   private Label m_pKeyFrameTimeLabel;
   private U32InfoItemUpDown m_pKeyFrameTime;
   private Label m_pKeyFrameTimePostLabel;
   private Label m_pKeyFrameFramesLabel;
   private U32InfoItemUpDown m_pKeyFrameFrames;
   private Label m_pKeyFrameFramesPostLabel;
   private BoolInfoItemCheckBox m_pMultiStreaming;
   private Label m_pDataRateLabel;
   private Label m_pDataRateValue;
   private U32InfoItemHolder m_pDataRateHolder;

   private bool m_bCompactLayout;
   /// <summary>
   /// Native handle owned by the page; it is released last in Dispose(true), after the base control
   /// is disposed.
   /// </summary>
   private readonly NativePtrHolder m_pCaps;

   private void Construct_() {
      // Combined flags choose which setup buttons this page offers.
      SetupButtons = SetupButton_t.applyToDevices | SetupButton_t.restoreDefaults | SetupButton_t.cancel | SetupButton_t.ok | SetupButton_t.apply;
   }

   /// <summary>
   /// Each field is nulled after it is disposed, so a second call skips it.
   /// </summary>
   private void Destruct_() {
      CloseCSView_();
      if( m_pImagePanel!=null ) {
         m_pImagePanel.Dispose();
      }
      m_pImagePanel = null;
      if( m_pDataRateHolder!=null ) {
         ((IDisposable)m_pDataRateHolder).Dispose();
      }
      m_pDataRateHolder = null;
   }

   /// <summary>
   /// Hides the base GetImage with a static that loads this page's bitmap.
   /// </summary>
   new public static Image GetImage() {
      return ResourceLoader.GetBitmap( "ImageQuality" );
   }

   /// <summary>
   /// Handler that only re-runs UpdateEnabledControls_, so the enabled set follows the new
   /// selection.
   /// </summary>
   private void OnCbrVbrChanged_( object sender, EventArgs e ) {
      UpdateEnabledControls_();
   }

   protected override void Dispose( bool b ) {
      if( b ) {
         try {
            Destruct_();
         }
         finally {
            // The nested finally ensures m_pCaps is disposed even if base.Dispose throws.
            try {
               base.Dispose( true );
            }
            finally {
               m_pCaps.Dispose();
            }
         }
      }
      else {
         base.Dispose( false );
      }
   }
}

} // GuiClr.Client.SetupWindows

namespace NativeHandles
{

internal partial class ImportSettingsNativeHolder : IDisposable
{
   unsafe private GuiClr.Client.SetupWindows.ImportClientSettingsPageNativeImpl* pNative;
   unsafe private IAutoNativePtrDeleter* m_pDeleter;

   /// <summary>
   /// Frees the held native object and its deleter once; later calls find nothing to free.
   /// </summary>
   private unsafe void Clear()
   {
       Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
   }

   public void Dispose() {
      Dispose( true );
      GC.SuppressFinalize( this );
   }

   /// <summary>
   /// Both branches release the native object the same way, so the result does not depend on the
   /// flag.
   /// </summary>
   protected virtual void Dispose( bool b ) {
      if( b ) {
         Clear();
      }
      else {
         Clear();
      }
   }

   /// <summary>
   /// Returns the raw pointer while the holder keeps ownership; it must not be used after Dispose,
   /// since Clear frees it.
   /// </summary>
   unsafe public GuiClr.Client.SetupWindows.ImportClientSettingsPageNativeImpl* GetRef() {
      return pNative;
   }

   private void Destruct_() {
      Clear();
   }
}

} // NativeHandles
