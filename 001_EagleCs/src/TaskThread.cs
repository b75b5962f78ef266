using System;
using System.Collections.Generic;
using System.Threading;

namespace EagleCs
{
  /// <summary>
  /// ITask on its own background thread (018 FaceWatchListManager, 022 BlobsManager): invoked work
  /// runs there in the order it came, and the timers fire there when due. The thread wakes at
  /// least every ServicePeriod. A failing work item or timer is logged and the thread goes on.
  /// The callers name it EagleCs.Task, which in one assembly clashes with System.Threading.Tasks.Task
  /// wherever both namespaces are imported, so it stands under this name.
  /// </summary>
  public class TaskThread : ITask, IDisposable
  {
    private readonly EagleClr.Logger m_logger;
    private readonly string m_name;
    private readonly int m_shutdownWaitMs;
    private readonly Queue<InvokeFn> m_work = new Queue<InvokeFn>();
    private readonly List<Timer> m_timers = new List<Timer>();
    private readonly AutoResetEvent m_wake = new AutoResetEvent(false);
    private Thread m_thread;
    private volatile bool m_bStopping;

    /// <param name="name">the thread's name (the logger's when null)</param>
    /// <param name="shutdownWaitMs">how long Shutdown waits for the thread to end</param>
    public TaskThread(EagleClr.Logger logger, string name = null, int shutdownWaitMs = 5000)
    {
      m_logger = logger;
      m_name = name ?? "EagleCs.TaskThread";
      m_shutdownWaitMs = shutdownWaitMs;
      ServicePeriod = TimeSpan.FromMilliseconds(100);
    }

    public bool IsInitialized { get { return m_thread != null; } }

    public TimeSpan ServicePeriod { get; set; }

    public void Initialize()
    {
      if (m_thread != null)
        return;
      m_thread = new Thread(Run_) { IsBackground = true, Name = m_name };
      m_thread.Start();
    }

    /// <summary>
    /// Ends the thread once the work it is running returns; work still queued is dropped.
    /// </summary>
    public void Shutdown()
    {
      m_bStopping = true;
      m_wake.Set();
      if (m_thread != null && m_thread != Thread.CurrentThread)
        m_thread.Join(m_shutdownWaitMs);
    }

    public void Dispose()
    {
      Shutdown();
    }

    public void Invoke(InvokeFn fn)
    {
      lock (m_work)
        m_work.Enqueue(fn);
      m_wake.Set();
    }

    public ITimer CreateTimer(TimeoutFn fnTimeout)
    {
      var timer = new Timer(fnTimeout);
      lock (m_timers)
        m_timers.Add(timer);
      return timer;
    }

    private void Run_()
    {
      while (!m_bStopping)
      {
        m_wake.WaitOne(ServicePeriod);
        while (!m_bStopping)
        {
          InvokeFn fn;
          lock (m_work)
          {
            if (m_work.Count == 0)
              break;
            fn = m_work.Dequeue();
          }
          Run_(() => fn());
        }
        Timer[] timers;
        lock (m_timers)
          timers = m_timers.ToArray();
        foreach (var timer in timers)
        {
          if (!m_bStopping && timer.IsDue(DateTime.UtcNow))
            Run_(timer.Fire);
        }
      }
    }

    private void Run_(Action work)
    {
      try
      {
        work();
      }
      catch (System.Exception e)
      {
        m_logger?.Error("{0}: {1}", m_name, e);
      }
    }

    /// <summary>
    /// Fires Timeout after it is armed: once when OneShot, again and again while Repeat. Clearing
    /// both stops it. Setting Timeout re-arms it from now.
    /// </summary>
    private class Timer : ITimer
    {
      private readonly TimeoutFn m_fn;
      private TimeSpan m_timeout;
      private DateTime m_due = DateTime.MaxValue;

      public Timer(TimeoutFn fn)
      {
        m_fn = fn;
      }

      public TimeSpan Timeout
      {
        get { return m_timeout; }
        set { m_timeout = value; m_due = DateTime.UtcNow + value; }
      }

      public bool OneShot { get; set; }
      public bool Repeat { get; set; }

      public bool IsDue(DateTime now)
      {
        return (OneShot || Repeat) && now >= m_due;
      }

      public void Fire()
      {
        if (Repeat)
          m_due = DateTime.UtcNow + m_timeout;
        else
          OneShot = false;
        m_fn();
      }
    }
  }
}
