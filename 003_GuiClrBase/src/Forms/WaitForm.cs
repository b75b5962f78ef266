/*
 * Shows a wait dialog: a label with a spinner and an info image fills the form. Once the form is
 * shown, a 500 ms WinForms timer polls ContinueWait. When a handler sets bWait to false, the form
 * ends itself, by setting DialogResult if modal or by calling Close otherwise. User close attempts
 * are cancelled unless m_bClosing is set. The timer is enabled in OnShown and disabled in
 * OnFormClosed.
 */
using GuiClr.Base.Controls;
using GuiClr.Base.Helpers;
using System.Drawing;
using System.Windows.Forms;

using Spinner = GuiClr.Base.Controls.Spinner;
using Label = GuiClr.Base.Controls.Label;

namespace GuiClr.Base.Forms
{
public class WaitForm : Form
{
  /// <summary>
  /// bWait arrives as true, and a handler sets it false to end the wait.
  /// </summary>
  public delegate void ContinueWaitHandler( ref bool bWait );

  public event ContinueWaitHandler ContinueWait;

  protected void raise_ContinueWait( ref bool bWait )
  {
    ContinueWaitHandler pEvent = ContinueWait;
    if ( pEvent != null )
    {
      pEvent( ref bWait );
    }
  }

  public string Label
  {
    get
    {
      return m_label.Text;
    }
    set
    {
      m_label.Text = value;
    }
  }

  protected override void OnShown( System.EventArgs e )
  {
    base.OnShown( e );
    // Polling starts only after the form is visible, so no tick runs beforehand.
    m_timer.Enabled = true;
  }

  protected override void OnFormClosed( FormClosedEventArgs e )
  {
    base.OnFormClosed( e );
    // Stops the polling after closing, so a late tick cannot try to close the form again.
    m_timer.Enabled = false;
  }

  protected override void OnFormClosing( FormClosingEventArgs e )
  {
    base.OnFormClosing( e );

    // We don't want to allow the user to close the form forcefully, so we'll just cancel this. The application code is
    // responsible for closing the form once it knows the close is complete.
    if ( e.CloseReason == CloseReason.UserClosing && !m_bClosing )
    {
      e.Cancel = true;
    }
  } // End Method

  #region Support Methods

  #region Construction

  private void Construct_()
  {
    m_label.ImageControl = new Spinner();
    m_label.Image = GuiClr.Res.ResourceLoader.GetBitmap( "Info" );
    m_label.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
    m_label.Dock = DockStyle.Fill;
    Controls.Add( m_label );

    // With a 500 ms interval, the wait is checked about twice a second.
    m_timer.Interval = 500;
    m_timer.Enabled = false;
    m_timer.Tick += OnTimerTick_;

    ClientSize = new Size( Module1.s_defaultWaitFormWidth, Module1.s_defaultWaitFormHeight );
    StartPosition = FormStartPosition.CenterParent;
    FormBorderStyle = FormBorderStyle.FixedDialog;
    ControlBox = false;
    ShowInTaskbar = false;
    MaximizeBox = false;
    MinimizeBox = false;
    Text = NativeInterop.Localization.GetString( "MainWindowTitle" );
    Icon = ResourceCache.ApplicationIcon;
  }

  /// <summary>
  /// Unhooks the tick handler so the timer no longer calls back into this form.
  /// </summary>
  private void Destruct_()
  {
    m_timer.Tick -= OnTimerTick_;
  }

  #endregion

  #region Event Handling

  private void OnTimerTick_( object sender, System.EventArgs e )
  {
    bool bWait = true;
    raise_ContinueWait( ref bWait );
    if ( !bWait ) {
      if ( Modal ) {
        DialogResult = DialogResult.OK;
      } else {
        // A Close call from code also reaches OnFormClosing with CloseReason.UserClosing. The flag
        // is set first so that close is not cancelled.
        m_bClosing = true;
        Close();
      }
    }
  }

  #endregion

  /// <summary>
  /// Each step runs in the finally of the one before, so a throwing step cannot skip the timer or
  /// label. On the finalizer path only Destruct_ and the base run.
  /// </summary>
  [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
  protected override void Dispose( bool disposing )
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
          base.Dispose( true );
        } // try
        finally
        {
          try
          {
            m_timer.Dispose();
          } // try
          finally
          {
            try
            {
              m_label.Dispose();
            } // try
            finally
            {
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

  private readonly Label m_label;

  private readonly System.Windows.Forms.Timer m_timer;

  /// <summary>
  /// Set only just before a self-initiated Close, and it lets OnFormClosing allow that close.
  /// </summary>
  private bool m_bClosing;
} // Type
} // Namespace
