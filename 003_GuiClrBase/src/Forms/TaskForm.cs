/*
 * Shows a dialog that offers a list of choices. A caption (title, text, image) and an optional
 * extra control sit above a vertical stack of option buttons. Clicking an option raises
 * OptionSelected with its index. Unless a handler clears bProceed, the index is stored and
 * DialogResult becomes OK. m_options is the shared list that fixes the on-screen order, the index
 * AddOption returns and the value SelectedOption reports, which is -1 until a choice is accepted.
 * AddOption re-runs DoLayout_, which recomputes every position and the form height from scratch.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using GuiClr.Base.Controls;
using Image = System.Drawing.Image;
using GuiClr.Res;
using System.Collections.Generic;

using Button = GuiClr.Base.Controls.Button;
using Label = GuiClr.Base.Controls.Label;

namespace GuiClr.Base.Forms
{
  public class TaskForm : Form
  {
    /// <summary>
    /// bProceed arrives as true, and a handler sets it false to veto the selection and keep the
    /// dialog open.
    /// </summary>
    public delegate void OptionSelectedHandler( int nIndex, ref bool bProceed );

    public TaskForm( string pWindowTitle, string pCaptionTitle, string pCaptionText, Image pCaptionImage, Control pCaptionControl )
    {
      m_options = new List<Button>();
      m_selectedOption = -1;

      // If Construct_ throws, the base disposes the partly built form before the exception leaves
      // the constructor. This path bypasses this class's Destruct_.
      bool bTransferred = false;
      try
      {
        Construct_( pWindowTitle, pCaptionTitle, pCaptionText, pCaptionImage, pCaptionControl );
        bTransferred = true;
      }
      finally
      {
        if ( !bTransferred )
        {
          base.Dispose( true );
        }
      }
    }

    /// <summary>
    /// A null bitmap falls back to the "TaskArrow" resource.
    /// </summary>
    public int AddOption( string pTitle, string pText, Bitmap pBitmap )
    {
      Button pButton = new Button();
      pButton.Title = pTitle;
      pButton.Text = pText;
      pButton.TitleScale = 1.0;
      pButton.Image = ( pBitmap == null ) ? ResourceLoader.GetBitmap( "TaskArrow" ) : pBitmap;
      pButton.MouseClick += OnOptionClick_;

      // The index is the count before the add, so the first option is 0 and the second is 1. This
      // is the same index OnOptionClick_ later reports.
      int nIndex = m_options.Count;
      Controls.Add( pButton );
      m_options.Add( pButton );

      DoLayout_();

      return nIndex;
    }

    public int SelectedOption
    {
      get
      {
        return m_selectedOption;
      }
    }

    public event OptionSelectedHandler OptionSelected;

    protected void raise_OptionSelected( int nIndex, ref bool bProceed )
    {
      // The delegate is copied first so that a handler removed between the null check and the call
      // cannot leave a null to invoke.
      OptionSelectedHandler pEvent = OptionSelected;
      if ( pEvent != null )
      {
        pEvent( nIndex, ref bProceed );
      }
    }

    #region Support Methods

    private void Construct_( string pWindowTitle, string pCaptionTitle, string pCaptionText, Image pCaptionImage, Control pCaptionControl )
    {
      m_pCaption = new Label();
      m_pCaption.Title = pCaptionTitle;
      m_pCaption.Text = pCaptionText;
      m_pCaption.Image = pCaptionImage;
      m_pSecondaryCaption = pCaptionControl;

      Controls.Add( m_pCaption );
      if ( m_pSecondaryCaption != null )
      {
        Controls.Add( m_pSecondaryCaption );
      }

      Text = pWindowTitle;
      StartPosition = FormStartPosition.CenterParent;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      // With no control box, the title bar has no close, minimize or maximize buttons.
      ControlBox = false;
      MaximizeBox = false;
      MinimizeBox = false;

      DoLayout_();
    }

    private void Destruct_()
    {
      Module1.DisposeLabelRef( ref m_pCaption );

      Module1.DisposeControlRef( ref m_pSecondaryCaption );

      foreach ( Button pButton in m_options )
      {
        // A foreach iteration variable cannot be passed by ref, so the button is copied into a
        // local first.
        Button pOption = pButton;
        Module1.DisposeButtonRef( ref pOption );
      }
    }

    /// <summary>
    /// Lays out from top to bottom, with y holding the next free row. The client height is the
    /// final y minus one control buffer, plus the bottom form margin. For example, y 300, control
    /// buffer 6 and form margin 12 give 294 + 12 = 306.
    /// </summary>
    private void DoLayout_()
    {
      GuiClr.Layout.Position( m_pCaption, GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer );
      m_pCaption.ResizeToWidth( Module1.s_defaultTaskFormWidth - GuiClr.Layout.s_formBuffer * 2 );

      int y = GuiClr.Layout.BelowLarge( m_pCaption );
      if ( m_pSecondaryCaption != null )
      {
        GuiClr.Layout.Stretch( m_pSecondaryCaption, Module1.s_defaultTaskFormWidth - GuiClr.Layout.s_formBuffer * 2 );
        // The extra control is centred horizontally against the caption and placed just below it.
        GuiClr.Layout.Position( m_pSecondaryCaption, GuiClr.Layout.HCenter( m_pSecondaryCaption, m_pCaption ), GuiClr.Layout.BelowLarge( m_pCaption ) );
        y = GuiClr.Layout.BelowLarge( m_pSecondaryCaption );
      }

      foreach ( Button pButton in m_options )
      {
        // Options use the larger side margin and a fixed height, and each one starts where Below
        // puts the previous one.
        GuiClr.Layout.Position( pButton, GuiClr.Layout.s_formBufferLarge, y );
        GuiClr.Layout.Stretch( pButton, Module1.s_defaultTaskFormWidth - GuiClr.Layout.s_formBufferLarge * 2, Module1.s_defaultTaskButtonHeight );
        y = GuiClr.Layout.Below( pButton );
      }

      int nFormHeight = y - GuiClr.Layout.s_controlBuffer;
      ClientSize = new Size( Module1.s_defaultTaskFormWidth, GuiClr.Layout.s_formBuffer + nFormHeight );
    }

    private void OnOptionClick_( object sender, MouseEventArgs e )
    {
      Button pButton = sender as Button;
      if ( pButton != null )
      {
        // IndexOf returns -1 for a sender that is not one of the options, and that case is
        // ignored.
        int nIndex = m_options.IndexOf( pButton );
        if ( nIndex >= 0 )
        {
          bool bProceed = true;
          raise_OptionSelected( nIndex, ref bProceed );
          if ( bProceed )
          {
            m_selectedOption = nIndex;
            // Setting DialogResult closes the form when it is shown modally.
            DialogResult = DialogResult.OK;
          }
        }
      }
    }

    /// <summary>
    /// Destruct_ disposes the caption, the secondary control and every option when disposing, before
    /// the base runs.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose( bool disposing )
    {
      if ( disposing )
      {
        try
        {
          Destruct_();
        }
        finally
        {
          base.Dispose( true );
        }
      }
      else
      {
        // On the finalizer path only the base runs, and the caption, extra control and options are
        // not touched.
        base.Dispose( false );
      }
    }

    #endregion

    /// <summary>
    /// These two fields are not readonly because Destruct_ passes them by ref to the Module1
    /// helpers.
    /// </summary>
    private Label m_pCaption;
    private Control m_pSecondaryCaption;
    private readonly List<Button> m_options;
    private int m_selectedOption;
  }
}
