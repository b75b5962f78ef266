/*
 * Base control for one page of a wizard. It holds flags that the hosting wizard reads: whether
 * this is the last pane, whether moving forward, back or cancelling is allowed, and whether the
 * Next and Previous buttons show. Each flag except LastPane raises its own change event, and only
 * when the value actually changes. OnDone asks the virtual OnDone_ whether the pane may finish
 * and, if so, raises Done. Subclasses override OnFocused_ and OnDone_, and can call Done_ to raise
 * Done without that check.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace GuiClr.Base.Wizards
{
  public class WizardPane : Control
  {
    public WizardPane()
    {
      // Every permission and visibility flag starts true, and only LastPane starts false.
      m_bLastPane = false;
      m_bCanProceed = true;
      m_bCanReverse = true;
      m_bCanCancel = true;
      m_bShowNextButton = true;
      m_bShowPreviousButton = true;

      // If Construct_ throws, the base disposes the control before the exception escapes the
      // constructor.
      bool bTransferred = false;
      try
      {
        Construct_();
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

    public event VoidHandler Done;

    protected void raise_Done()
    {
      VoidHandler pEvent = Done;
      if ( pEvent != null )
      {
        pEvent();
      }
    }

    /// <summary>
    /// No event is raised when this changes, so listeners must read it themselves.
    /// </summary>
    public bool LastPane
    {
      get
      {
        return m_bLastPane;
      }
      set
      {
        m_bLastPane = value;
      }
    }

    public bool CanProceed
    {
      get
      {
        return m_bCanProceed;
      }
      set
      {
        // Assigning the value it already has raises nothing. Each setter below follows the same
        // rule for its own event.
        if ( m_bCanProceed != value )
        {
          m_bCanProceed = value;
          raise_CanProceedChanged();
        }
      }
    }

    public event VoidHandler CanProceedChanged;

    /// <summary>
    /// The handler is copied before the null check so that a concurrent unsubscribe cannot null it
    /// between the check and the call.
    /// </summary>
    protected void raise_CanProceedChanged()
    {
      VoidHandler pEvent = CanProceedChanged;
      if ( pEvent != null )
      {
        pEvent();
      }
    }

    public bool CanReverse
    {
      get
      {
        return m_bCanReverse;
      }
      set
      {
        if ( m_bCanReverse != value )
        {
          m_bCanReverse = value;
          raise_CanReverseChanged();
        }
      }
    }

    public event VoidHandler CanReverseChanged;

    protected void raise_CanReverseChanged()
    {
      VoidHandler pEvent = CanReverseChanged;
      if ( pEvent != null )
      {
        pEvent();
      }
    }

    public bool CanCancel
    {
      get
      {
        return m_bCanCancel;
      }
      set
      {
        if ( m_bCanCancel != value )
        {
          m_bCanCancel = value;
          raise_CanCancelChanged();
        }
      }
    }

    public event VoidHandler CanCancelChanged;

    protected void raise_CanCancelChanged()
    {
      VoidHandler pEvent = CanCancelChanged;
      if ( pEvent != null )
      {
        pEvent();
      }
    }

    public bool ShowNextButton
    {
      get
      {
        return m_bShowNextButton;
      }
      set
      {
        if ( m_bShowNextButton != value )
        {
          m_bShowNextButton = value;
          raise_ShowNextButtonChanged();
        }
      }
    }

    public bool ShowPreviousButton
    {
      get
      {
        return m_bShowPreviousButton;
      }
      set
      {
        if ( m_bShowPreviousButton != value )
        {
          m_bShowPreviousButton = value;
          raise_ShowPreviousButtonChanged();
        }
      }
    }

    public event VoidHandler ShowNextButtonChanged;

    protected void raise_ShowNextButtonChanged()
    {
      VoidHandler pEvent = ShowNextButtonChanged;
      if ( pEvent != null )
      {
        pEvent();
      }
    }

    public event VoidHandler ShowPreviousButtonChanged;

    protected void raise_ShowPreviousButtonChanged()
    {
      VoidHandler pEvent = ShowPreviousButtonChanged;
      if ( pEvent != null )
      {
        pEvent();
      }
    }

    #region Public Methods

    /// <summary>
    /// Public entry that forwards to the overridable hook, which does nothing by default.
    /// </summary>
    public void OnFocused()
    {
      OnFocused_();
    }

    public void OnDone()
    {
      // An override returning false keeps Done from firing, which leaves the pane in place.
      if ( OnDone_() )
      {
        this.Done_();
      }
    }

    [return: MarshalAs( UnmanagedType.U1 )]
    protected virtual bool OnDone_()
    {
      return true;
    }

    protected virtual void OnFocused_()
    {
    }

    /// <summary>
    /// Lets a subclass raise Done on its own, without consulting OnDone_.
    /// </summary>
    protected void Done_()
    {
      raise_Done();
    }

    #endregion

    #region Support Methods

    private void Construct_()
    {
    }

    private void Destruct_()
    {
    }

    /// <summary>
    /// Both branches run Destruct_ and then the base, and they differ only in the flag passed on.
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
          base.Dispose( true );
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

    /// <summary>
    /// LastPane has no change event, and the five flags after it are each paired with an event of
    /// their own.
    /// </summary>
    private bool m_bLastPane;
    private bool m_bCanProceed;
    private bool m_bCanReverse;
    private bool m_bCanCancel;
    private bool m_bShowNextButton;
    private bool m_bShowPreviousButton;
  } // Type
} // Namespace
