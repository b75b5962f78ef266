/*
 * Shows a fixed-size dialog with a read-only rich text box that is filled from a file and closed
 * with a Close button. Construct_ can also place an optional centred caption above the box, or an
 * OK/Cancel pair in place of the Close button. The constructor always chooses no caption and the
 * Close button. Dispose releases each of the five child controls in a separate nested finally.
 */
using GuiClr.Base.Helpers;
using System.Drawing;
using System.Windows.Forms;

using GuiClr.Base.Controls;

using NativeInterop;

using System;
using System.Runtime.InteropServices;

using Label = GuiClr.Base.Controls.Label;
using Button = System.Windows.Forms.Button;

namespace GuiClr.Base.Forms
{
  public class RtfForm : GuiClr.Controls.WindowsFormsWindow
  {
    private readonly Button m_closeButton;
    private readonly Button m_okButton;
    private readonly Button m_cancelButton;
    private readonly Label m_caption;
    private readonly RichTextBox m_textBox;

    /// <summary>
    /// Reads or replaces the box's plain text. Assigning it replaces whatever LoadFile put there,
    /// formatting included.
    /// </summary>
    public string String
    {
      get
      {
        return m_textBox.Text;
      }
      set
      {
        m_textBox.Text = value;
      }
    }

    /// <summary>
    /// Shows the rich text file at path (the licensing dialogs' policy, 021) under the title, with
    /// a Close button.
    /// </summary>
    public RtfForm( string path, string title )
    {
      m_closeButton = new Button();
      m_okButton = new Button();
      m_cancelButton = new Button();
      m_caption = new Label();
      m_textBox = new RichTextBox();
      // Passing a null caption skips the caption block, and passing false picks the Close-button
      // branch. Layout is complete before the file loads.
      Construct_( title, null, false );
      m_textBox.ReadOnly = true;
      m_textBox.LoadFile( path );
    }

    #region Support Methods
      
    /// <summary>
    /// nTop tracks where the text box starts. The text box is sized to leave room for one button
    /// row at the bottom. Either the OK/Cancel pair or the Close button is placed in that row.
    /// </summary>
    private void Construct_( string pTitle, string pCaption, [MarshalAs( UnmanagedType.U1 )]
    bool bOkButton )
    {
      Text = pTitle;

      FormBorderStyle = FormBorderStyle.FixedDialog;

      MinimizeBox = false;
      MaximizeBox = false;

      ClientSize = new System.Drawing.Size( Module1.s_defaultFormWidth, Module1.s_defaultFormHeight );

      // Without a caption the text box starts one form margin from the top. With a caption, nTop
      // moves below the caption plus its spacing.
      int nTop = GuiClr.Layout.s_formBuffer;

      if ( !string.IsNullOrEmpty( pCaption ) )
      {
        m_caption.Text = pCaption;
        m_caption.Alignment = ContentAlignment.MiddleCenter;
        m_caption.Location = new Point( GuiClr.Layout.s_formBuffer, GuiClr.Layout.s_formBuffer );
        // The caption spans the client width minus one margin on each side. For example, a
        // 400-wide client with a 10 margin gives 380.
        m_caption.ResizeToWidth( ClientSize.Width - ( GuiClr.Layout.s_formBuffer * 2 ) );
        m_caption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

        nTop = GuiClr.Layout.BelowLarge( m_caption );
        Controls.Add( m_caption );
      }

      m_textBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      m_textBox.Location = new Point( GuiClr.Layout.s_formBuffer, nTop );
      // The height removes the top and bottom margins, the box's own top and one button height.
      // For example, height 300, margin 10, top 10 and button 23 give 300 - 20 - 10 - 23 = 247.
      m_textBox.Size = new Size( ClientSize.Width - ( GuiClr.Layout.s_formBuffer * 2 ), ( ClientSize.Height - ( GuiClr.Layout.s_formBuffer * 2 ) ) - m_textBox.Top - m_closeButton.Height );
      m_textBox.AcceptsTab = true;
      Controls.Add( m_textBox );

      if ( bOkButton )
      {
        m_okButton.Text = Localization.GetString( "OkButtonText" );
        m_okButton.Size = GuiClr.Layout.s_defaultButtonSize;
        m_okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        m_okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        // Enter clicks OK and Esc clicks Cancel. Because each button carries a DialogResult,
        // either one closes a modal form with that result.
        AcceptButton = m_okButton;
        Controls.Add( m_okButton );

        m_cancelButton.Text = Localization.GetString( "CancelButtonText" );
        m_cancelButton.Size = GuiClr.Layout.s_defaultButtonSize;
        m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        m_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        CancelButton = m_cancelButton;
        Controls.Add( m_cancelButton );

        // Cancel is placed first because OK's X is taken from Cancel's Left. OK sits one control
        // buffer to its left, on the same bottom margin.
        m_cancelButton.Location = new Point( ClientSize.Width - m_cancelButton.Width - GuiClr.Layout.s_formBuffer, ClientSize.Height - m_cancelButton.Height - GuiClr.Layout.s_formBuffer );
        m_okButton.Location = new Point( m_cancelButton.Left - m_okButton.Width - GuiClr.Layout.s_controlBuffer, ClientSize.Height - m_okButton.Height - GuiClr.Layout.s_formBuffer );
      } // End if
      else
      {
        m_closeButton.Text = Localization.GetString( "CloseButtonText" );
        m_closeButton.Size = GuiClr.Layout.s_defaultButtonSize;
        // The Close button returns OK as well, and as AcceptButton it also answers Enter.
        m_closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
        m_closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        m_closeButton.Location = new Point( ClientSize.Width - m_closeButton.Width - GuiClr.Layout.s_formBuffer, ClientSize.Height - m_closeButton.Height - GuiClr.Layout.s_formBuffer );
        AcceptButton = m_closeButton;
        Controls.Add( m_closeButton );
      } // End else
    }

    private void Destruct_()
    {
    }

    /// <summary>
    /// Each step runs in the finally of the one before, so a throwing Dispose cannot skip the
    /// controls after it. When disposing is false, only Destruct_ and the base run, and the child
    /// controls are not touched.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected override void Dispose( [MarshalAs( UnmanagedType.U1 )]
    bool disposing )
    {
      if ( disposing )
      {
        try
        {
          Destruct_();
        } // try
        finally
        {
          try
          {
            // The base call disposes only controls in the Controls collection. The explicit calls
            // after it also reach the OK and Cancel buttons, which the Close-button layout never
            // adds to the form.
            base.Dispose( true );
          } // try
          finally
          {
            try
            {
              m_textBox.Dispose();
            } // try
            finally
            {
              try
              {
                m_caption.Dispose();
              } // try
              finally
              {
                try
                {
                  m_cancelButton.Dispose();
                } // try
                finally
                {
                  try
                  {
                    m_okButton.Dispose();
                  } // try
                  finally
                  {
                    try
                    {
                      m_closeButton.Dispose();
                    } // try
                    finally
                    {
                    } // finally
                  } // finally
                } // finally
              } // finally
            } // finally
          } // finally
        } // finally
        
      } // End if
      else
      {
        try
        {
          Destruct_();
        } // try
        finally
        {
          base.Dispose( false );
        } // finally
      } // End else
    } // Method

    #endregion
  } // Type
} // Namespace
