/*
 * Adapts a directory view to the setup-page data source contract by tracking a page state and
 * announcing each change through PageStateChanged. Open, Request, Revert and the submit and commit
 * methods count outgoing calls in a shared PendingCalls record before handing them to the base
 * view. The overridden result callbacks count those calls back down. When the last outstanding
 * call of a kind succeeds, the state returns to New. Any failure sets Error, which a later success
 * does not clear.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EagleClr;
using GuiClr.App;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.ViewControls
{
  public partial class DirectorySetupVC : DirectoryViewVC, ISetupDataSource
  {
    public virtual event VoidHandler Edited;
    protected virtual void raise_Edited()
    {
      // The delegate is copied to a local so the null check and the call see the same invocation
      // list, even if a subscriber is removed between them.
      VoidHandler handler = Edited;
      if(null != handler)
        handler();
    }

    public virtual event ResultHandler CommitDone;
    protected virtual void raise_CommitDone(uint value0, string value1, Result value2)
    {
      ResultHandler handler = CommitDone;
      if(null != handler)
        handler(value0, value1, value2);
    }

    public virtual event SetupDataSourceStateHandler PageStateChanged;
    protected virtual void raise_PageStateChanged(SetupDataSourceState value0)
    {
      SetupDataSourceStateHandler handler = PageStateChanged;
      if(null != handler)
        handler(value0);
    }

    public DirectorySetupVC(ClusterGid clusterId)
      : base(clusterId)
    {
      m_state = SetupDataSourceState.New;
      m_pendingCalls = new PendingCalls();
      m_bChangesPending = false;
      // If zeroing the counters throws, the base view is disposed before the exception is
      // rethrown, so a half-built object does not keep the base's resources.
      try
      {
        m_pendingCalls.openCalls = 0;
        m_pendingCalls.setCalls = 0;
        m_pendingCalls.revertCalls = 0;
      }
      catch(Exception)
      {
        base.Dispose(true);

        throw;
      }
    }

    public DirectorySetupVC(ServerGid serverId)
      : base(serverId)
    {
      m_state = SetupDataSourceState.New;
      m_pendingCalls = new PendingCalls();
      m_bChangesPending = false;
      try
      {
        m_pendingCalls.openCalls = 0;
        m_pendingCalls.setCalls = 0;
        m_pendingCalls.revertCalls = 0;
      }
      catch(Exception)
      {
        base.Dispose(true);

        throw;
      }
    }

    private void ReleaseAndDestroy()
    {
    }

    /// <summary>
    /// ISetupDataSource.Initialize (021 SetupPage.AddVC_ calls it): nothing to prepare, the view
    /// starts on Open.
    /// </summary>
    public virtual void Initialize()
    {
    }

    public virtual void SubmitChanges([MarshalAs(UnmanagedType.U1)] bool
      bIgnoreNonErrorResults)
    {
      // While the base view's type is Invalid, the call does nothing: no counter, no state change
      // and no request.
      if(m_viewType != ViewType.Invalid)
      {
        // The call is counted once here. The request goes to base.Request, which skips this
        // class's Request override, so it is not counted a second time and the state stays
        // Committing instead of being moved to Edited.
        m_pendingCalls.setCalls++;
        if(m_state != SetupDataSourceState.Committing)
        {
          m_state = SetupDataSourceState.Committing;
          raise_PageStateChanged(SetupDataSourceState.Committing);
        }
        // Passing false submits without committing, and the null lists leave the entries to the
        // base view.
        base.Request(false, null, null, null, null);
      }
    }

    public virtual void CommitChanges([MarshalAs(UnmanagedType.U1)] bool
      bIgnoreNonErrorResults)
    {
      if(m_viewType != ViewType.Invalid)
      {
        m_pendingCalls.setCalls++;
        if(m_state != SetupDataSourceState.Committing)
        {
          m_state = SetupDataSourceState.Committing;
          raise_PageStateChanged(SetupDataSourceState.Committing);
        }
        base.Request(true, null, null, null, null);
      }
    }

    public virtual void RevertChanges()
    {
      if(m_viewType != ViewType.Invalid)
      {
        // The state change is announced only once, so repeated reverts while one is pending raise
        // no further events.
        if(m_state != SetupDataSourceState.RevertPending)
        {
          m_bChangesPending = true;
          m_state = SetupDataSourceState.RevertPending;
          raise_PageStateChanged(SetupDataSourceState.RevertPending);
        }
        // This calls the Revert override, which is what increments revertCalls.
        Revert();
      }
    }

    public virtual void RestoreDefaults()
    {
    }

    /*
    ISetupDataSource implementation
    */
    public virtual SetupDataSourceState State
    {
      get
      {
        return m_state;
      }
    }

    public virtual Error Error
    {
      get
      {
        return default(Error);
      }
    }

    public virtual int GetSetupPageError()
    {
      return 0;
    }

    /// <summary>
    /// A request (a page's values, a submit or a commit) the engine has not answered yet.
    /// </summary>
    public virtual bool IsPendingCommit
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        // For example, one submit followed by one Request gives 2, and this stays true until both
        // have been answered.
        return m_pendingCalls.setCalls > 0;
      }
    }

    public virtual bool IsPendingRevert
    {
      [return: MarshalAs(UnmanagedType.U1)]
      get
      {
        return false;
      }
    }

    public override void SetChangesPending()
    {
      if(m_viewType != ViewType.Invalid)
      {
        m_bChangesPending = true;
        SetupDataSourceState prevState = m_state;
        // Open and Edited are kept. Any other state, Committing and Error included, becomes Edited
        // and is announced.
        switch(prevState)
        {
          case SetupDataSourceState.Open:
          case SetupDataSourceState.Edited:
            break;
          default:
            m_state = SetupDataSourceState.Edited;
            raise_PageStateChanged(
              SetupDataSourceState.Edited);
            break;
        }
      }
    }

    /*
    ViewControl overrides
    */
    public override void Open(ViewType viewType, List<string> paths)
    {
      // The state change is raised only when it actually changes, but every Open is counted, so
      // repeated opens each wait for their own answer.
      if(m_state != SetupDataSourceState.Open)
      {
        m_state = SetupDataSourceState.Open;
        raise_PageStateChanged(SetupDataSourceState.Open);
      }
      m_pendingCalls.openCalls++;
      base.Open(viewType, paths);
    }
    public override void Request([MarshalAs(UnmanagedType.U1)] bool bCommit,
      List<DirectoryEntry> modifies, List<DirectoryEntry> creates,
      List<string> deletes, ViewRequestResultHandler cb)
    {
      if(m_viewType != ViewType.Invalid)
      {
        m_bChangesPending = true;

        // A Request made while Open leaves the state Open. From New or Committing, the state
        // becomes Edited.
        if(m_state != SetupDataSourceState.Open)
        {
          m_state = SetupDataSourceState.Edited;
          raise_PageStateChanged(SetupDataSourceState.Edited);
        }
        m_pendingCalls.setCalls++;
        base.Request(bCommit, modifies, creates, deletes, cb);
      }
    }
    public override void Revert()
    {
      if(m_viewType != ViewType.Invalid)
      {
        m_pendingCalls.revertCalls++;
        base.Revert();
      }
    }
    protected override void ViewOpenResultCb_(int error)
    {
      m_pendingCalls.openCalls--;
      if(0 == error)
      {
        // With two opens outstanding, the first successful answer leaves the state Open, and the
        // second sets it to New.
        if((m_pendingCalls.openCalls == 0) &&
            (m_state != SetupDataSourceState.Error))
        {
          m_state = SetupDataSourceState.New;
        }
      }
      else
      {
        m_state = SetupDataSourceState.Error;
      }
      m_bChangesPending = false;
      // The base callback runs before listeners are notified, so they see the base view's updated
      // data.
      base.ViewOpenResultCb_(error);
      // The event is raised on every answer, even when the state has not changed.
      raise_PageStateChanged(m_state);
    }
    /// <summary>
    /// The engine's answer to a request: once the last one is answered the changes are no longer
    /// pending and the source is back to New, as after a revert; a refused one is an Error.
    /// </summary>
    protected override void ViewRequestResultCb_(int error)
    {
      m_pendingCalls.setCalls--;
      if(0 == error)
      {
        // With two commits outstanding, the first good answer brings the count to 1 and
        // re-announces Committing, and the second brings it to 0 and sets New.
        if(m_pendingCalls.setCalls == 0)
        {
          m_bChangesPending = false;
          if(m_state != SetupDataSourceState.Error)
          {
            m_state = SetupDataSourceState.New;
          }
        }
      }
      else
      {
        m_state = SetupDataSourceState.Error;
      }
      base.ViewRequestResultCb_(error);
      raise_PageStateChanged(m_state);
    }
    protected override void ViewRevertResultCb_(int error)
    {
      // The revert count follows the same pattern as the open and set counts.
      m_pendingCalls.revertCalls--;
      if(0 == error)
      {
        if(m_pendingCalls.revertCalls == 0)
        {
          m_bChangesPending = false;
          if(m_state != SetupDataSourceState.Error)
          {
            m_state = SetupDataSourceState.New;
          }
        }
      }
      else
      {
        m_state = SetupDataSourceState.Error;
      }
      base.ViewRevertResultCb_(error);
      raise_PageStateChanged(m_state);
    }
    /*
    IDisposable implementation
    */
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
    {
      // When disposing, the finally block makes base.Dispose(true) run even if ReleaseAndDestroy
      // throws. The finalizer path passes false straight through.
      if(bDisposing)
      {
        try
        {
          ReleaseAndDestroy();
        }
        finally
        {
          base.Dispose(true);
        }
      }
      else
        base.Dispose(false);
    }
    protected partial class PendingCalls
    {
      public PendingCalls()
      {
      }

      // The opens, sets and reverts sent and not yet answered.
      public int openCalls;
      public int setCalls;
      public int revertCalls;
    }

    /// <summary>
    /// The state returned by State and sent with every PageStateChanged event.
    /// </summary>
    private SetupDataSourceState m_state;
    private PendingCalls m_pendingCalls;
    private bool m_bChangesPending;
  }
}
