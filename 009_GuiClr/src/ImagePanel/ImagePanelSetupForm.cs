using System;
using System.Drawing;
using System.Windows.Forms;
using CmnClient.Models;

namespace GuiClr.ImagePanel
{
/// <summary>
/// Sets the imagepanel gamma and contrast values, and
/// Enables/Disables contrast correction.
/// The window is placed beside its ImagePanel where there is room on screen.
/// </summary>
public partial class ImagePanelSetupForm : Form
{
   /// <summary>
   /// ctor.
   /// </summary>
   /// <param name="bBindToFocusImagePanel">
   /// if true, we bind dialog according to the global focus
   /// </param>
   public ImagePanelSetupForm
      (
      bool bBindToFocusImagePanel
      )
   {
      // Stored before anything can fail, so Destruct_ knows whether to remove the focus handler
      // even when Construct_ throws.
      m_bBindToFocusImagePanel = bBindToFocusImagePanel;
      bool ok = false;
      try
      {
         // Subscribed before Construct_ so a failed construction still goes through Dispose, which
         // unsubscribes; otherwise the static event would keep this form alive.
         if( bBindToFocusImagePanel )
            ImagePanel.FocusedImagePanelChanged += OnFocusedImagePanelChanged_;
         Construct_();
         ok = true;
      }
      finally
      {
         // A throwing constructor leaves no reference to dispose, so the partly built form is
         // disposed here.
         if( !ok )
            base.Dispose(true);
      }
   }

   /// <summary>
   /// The gamma level of the currently selected image
   /// </summary>
   public float GammaLevel
      {
      get
         {
         return m_pGammaControl.GetValue();
         }
      set
         {
         m_pGammaControl.SetValue(value);
         }
      }

   /// <summary>
   /// The black level of the currently selected image
   /// </summary>
   public float BlackLevel
      {
      get
         {
         return m_pBlackLevelControl.GetValue();
         }
      set
         {
         m_pBlackLevelControl.SetValue(value);
         // Keeps the histogram marker in step with the slider when the level is set from code.
         m_pHistogram.BlackLevel = value;
         }
      }

   /// <summary>
   /// The white level of the currently selected image
   /// </summary>
   public float WhiteLevel
      {
      get
         {
         return m_pWhiteLevelControl.GetValue();
         }
      set
         {
         m_pWhiteLevelControl.SetValue(value);
         m_pHistogram.WhiteLevel = value;
         }
      }

   public event VoidHandler ValuesChanged;
   public event VoidHandler ValuesCommitted;

   /// <summary>
   /// Binds to an image panel
   /// </summary>
   public void BindToImagePanel
      (
      ImagePanel pImagePanel
      )
   {
      // Binding first loads the panel's values and owner; positioning then uses that panel's
      // screen bounds.
      BindToImagePanel_(pImagePanel);
      PositionForm_();
   }

   /// <summary>
   /// Displays the Form.  
   /// </summary>
   /// <param name="pImagePanel">the image panel.  may be null</param>
   /// <returns>the form</returns>
   public static ImagePanelSetupForm ShowGlobalForm
      (
      ImagePanel pImagePanel
      )
   {
      // Only one global form exists; later calls rebind it instead of opening another window.
      if( m_pForm == null )
         {
         m_pForm = new ImagePanelSetupForm(true);
         m_pForm.BindToImagePanel(pImagePanel);
         m_pForm.Show();
         }
      else
         {
         m_pForm.BindToImagePanel(pImagePanel);
         m_pForm.BringToFront();
         }
      return m_pForm;
   }

   /// <summary>
   /// Closes the global form, if it exists
   /// </summary>
   public static void CloseGlobalForm()
   {
      if( m_pForm != null )
         m_pForm.Close();
   }

   protected override void Dispose
      (
      bool bDisposing
      )
   {
      if( bDisposing )
         {
         try
            {
            // Unbinds and clears the static reference when disposing, so ShowGlobalForm never
            // returns a disposed form.
            Destruct_();
            }
         finally
            {
            base.Dispose(true);
            }
         }
      else
         {
         base.Dispose(false);
         }
      }
   private void Destruct_()
      {
      UnbindFromImagePanel_();
      if( m_bBindToFocusImagePanel )
         ImagePanel.FocusedImagePanelChanged -= OnFocusedImagePanelChanged_;
      // Only the global instance clears the static field; other instances leave it alone.
      if( this == m_pForm )
         m_pForm = null;
      }


   #region Form control callbacks
   private void OnGammaValueChanged_
      (
      object sender,
      float value
      )
	{
	if (this.m_pImagePanel != null)
   {
		this.m_pImagePanel.SetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_GAMMA, value );
   }

   if( ValuesChanged != null )
      ValuesChanged();
	}

   private void OnBlackValueChanged_
      (
      object sender,
      float value
      )
   {
   if( this.m_pImagePanel != null )
      {
		this.m_pImagePanel.SetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_BLACK_LEVEL, value );
      }

   m_pHistogram.BlackLevel = value;
   if( ValuesChanged != null )
      ValuesChanged();
   }

   private void OnWhiteValueChanged_
      (
      object sender,
      float value
      )
   {
   if( m_pImagePanel != null )
      {
      m_pImagePanel.SetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_WHITE_LEVEL, value );
      }

   m_pHistogram.WhiteLevel = value;
   if( ValuesChanged != null )
      ValuesChanged();
   }

   private void OnAutoContrastClick_
      (
      object sender,
      EventArgs e
      )
      {
      // With no panel bound, the click leaves the check box unchanged.
      if( m_pImagePanel != null )
         {
         // The new state is taken from the check box, not the panel, so the check box and the
         // panel stay in step.
         bool autoContrast = !m_pAutoContrastCheckBox.Checked;
         m_pImagePanel.AutoContrastEnhance = autoContrast;
         m_pAutoContrastCheckBox.Checked = autoContrast;
         }
      }

   private void OnClickClose_
      (
      object sender,
      EventArgs e
      )
      {
      Close();
      }

   private void OnClickRestoreDefaults_
      (
      object sender,
      EventArgs e
      )
      {
      // Also turns auto-contrast on and raises both ValuesChanged and ValuesCommitted.
      SetValues_(ImagePanel.DefaultGamma,
                 ImagePanel.DefaultBlackLevel,
                 ImagePanel.DefaultWhiteLevel);
      }

   private void OnValueCommitted_
      (
      object sender,
      float value
      )
      {
      if( this.ValuesCommitted != null )
         this.ValuesCommitted();
      }
   #endregion



   /// <summary>
   /// Positions this control about the parent image panel
   /// </summary>
   private void PositionForm_()
      {
      // Without a parent the panel's bounds cannot be mapped to screen coordinates, so the form
      // keeps its current place.
      if( m_pImagePanel == null || m_pImagePanel.Parent == null || Screen.FromControl(m_pImagePanel) == null )
         return;

      this.StartPosition = FormStartPosition.Manual;

      Rectangle workingArea = Screen.GetWorkingArea(this.m_pImagePanel);
      Rectangle imgOnScr = this.m_pImagePanel.Bounds;
      // Bounds are in the parent's client coordinates, so the parent does the mapping.
      imgOnScr = this.m_pImagePanel.Parent.RectangleToScreen(imgOnScr);

      // Offset that centres the form on the panel; negative when the form is wider. Panel 400
      // wide, form 300: left is 50.
      int left = (imgOnScr.Width - this.Width) / 2;
      int center = imgOnScr.Left + left;

      int top = (imgOnScr.Height - this.Height) / 2;
      int middle = imgOnScr.Top + top;

      //try left
      if( imgOnScr.Left - workingArea.Left > this.Width )
         {
         Point location = new Point(imgOnScr.Left - this.Width, middle);
         this.Location = location;
         }
      //try right
      else if( workingArea.Right - imgOnScr.Right > this.Width )
         {
         Point location = new Point(imgOnScr.Right, middle);
         this.Location = location;
         }
         //try above
      else if( imgOnScr.Top - workingArea.Top > this.Height )
         {
         Point location = new Point(center, imgOnScr.Top - this.Height);
         this.Location = location;
         }
         //try below
      else if( workingArea.Bottom - imgOnScr.Bottom > this.Height )
         {
         Point location = new Point(center, imgOnScr.Bottom);
         this.Location = location;
         }
      else
         {
         // Takes effect only if the form has not been shown yet; a visible form stays where it is.
         this.StartPosition = FormStartPosition.CenterParent;
         }
      }


   /// <summary>
   /// Sets all Gamma, White and Black levels at the same time
   /// </summary>
   private void SetValues_
      (
      float gammaValue,
      float blackLevel,
      float whiteLevel
      )
      {
      // The setters update the sliders and histogram but not the panel, so the panel is written
      // separately below.
      GammaLevel = gammaValue;
      BlackLevel = blackLevel;
      WhiteLevel = whiteLevel;
      m_pAutoContrastCheckBox.Checked = true;

      if( m_pImagePanel != null )
         {
         // Values are read back from the controls, so the panel receives whatever the controls
         // hold after the setters ran.
         m_pImagePanel.SetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_GAMMA, m_pGammaControl.GetValue() );
         m_pImagePanel.SetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_BLACK_LEVEL, m_pBlackLevelControl.GetValue() );
         m_pImagePanel.SetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_WHITE_LEVEL, m_pWhiteLevelControl.GetValue() );
         m_pImagePanel.AutoContrastEnhance = true;
         }

      if( ValuesChanged != null )
         ValuesChanged();
      if( ValuesCommitted != null )
         ValuesCommitted();
      }

   /// <summary>
   /// Responds to FocusedImagePanelChanged events, if we've bound to global focus
   /// </summary>
   private void OnFocusedImagePanelChanged_
      (
      ImagePanel focusedImagePanel
      )
      {
      // Rebinding only on a real change avoids resetting the sliders and histogram on repeated
      // focus events.
      if( focusedImagePanel != m_pImagePanel )
         BindToImagePanel_(focusedImagePanel);
      }

   /// <summary>
   /// Binds this form to a specific panel
   /// </summary>
   /// <param name="imagePanel">may be null</param>
   private void BindToImagePanel_
      (
      ImagePanel imagePanel
      )
      {
      //unbind, if we need to
      UnbindFromImagePanel_();

      // save our pointer to the image panel
      m_pImagePanel = imagePanel;
      if( imagePanel != null )
         {
         //set controls
         GammaLevel = imagePanel.GetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_GAMMA );
         BlackLevel = m_pImagePanel.GetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_BLACK_LEVEL );
         WhiteLevel = m_pImagePanel.GetPipelineColour( StreamPipelineColourParams_t.STREAM_PIPELINE_COLOUR_WHITE_LEVEL );
         m_pHistogram.ImagePanel = m_pImagePanel;

         //bind to this form
         Owner = imagePanel.ParentForm;
		   imagePanel.StreamingEnabledChanged += OnStreamingEnabledChanged_;
         imagePanel.DeviceAndServerChanged += OnImagePanelDeviceAndServerChanged_;
         }
      }

   /// <summary>
   /// Unbinds this form from a specific image panel.
   /// </summary>
   private void UnbindFromImagePanel_()
      {
      if( m_pImagePanel != null )
         {
         m_pHistogram.ImagePanel = null;
		   m_pImagePanel.StreamingEnabledChanged -= OnStreamingEnabledChanged_;
         m_pImagePanel.DeviceAndServerChanged -= OnImagePanelDeviceAndServerChanged_;
         }
      // Cleared even with no panel bound, so a null bind also detaches the form from its owner.
      Owner = null;
      }

   /// <summary>
   /// Called by the image panels
   /// </summary>
   private void OnStreamingEnabledChanged_
      (
      ImagePanel panel
      )
      {
      ImagePanel me = m_pImagePanel;
      // Rebinding to the same panel reloads the sliders from its current pipeline values.
      if( panel == me )
         BindToImagePanel_(me);
      }

   /// <summary>
   /// Called by the image panels
   /// </summary>
   private void OnImagePanelDeviceAndServerChanged_()
      {
      // Re-reads the bound panel's values after its device or server changes.
      BindToImagePanel_(m_pImagePanel);
      }

   #region Fields
   private bool m_bBindToFocusImagePanel;
   private Button m_pCloseButton;
   private Button m_pRestoreDefaultsButton;
   private Base.Controls.FloatTrackBarWithTextBoxAndLabel m_pGammaControl;
   private Base.Controls.FloatTrackBarWithTextBoxAndLabel m_pBlackLevelControl;
   private Base.Controls.FloatTrackBarWithTextBoxAndLabel m_pWhiteLevelControl;
   private CheckBox m_pAutoContrastCheckBox;
   private GroupBox m_pHistogramGroupBox;
   private HistogramView m_pHistogram;

   private static ImagePanelSetupForm m_pForm = null;
   #endregion
}
}
