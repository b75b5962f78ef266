using System;
using System.Collections.Concurrent;
using System.Threading;

namespace EagleCs
{
  /// <summary>
  /// Runs work off the GUI thread, one item at a time on its own background thread, in the order
  /// the items came. The application keeps one (GuiManager.TaskScheduler) and the task queues of
  /// its parts share it.
  /// </summary>
  public class TaskScheduler : IDisposable
  {
    private readonly BlockingCollection<VoidHandler> m_work = new BlockingCollection<VoidHandler>();
    private readonly Thread m_thread;

    public TaskScheduler()
    {
      m_thread = new Thread(Run_) { IsBackground = true, Name = "EagleCs.TaskScheduler" };
      m_thread.Start();
    }

    /// <summary>
    /// Ignored once the scheduler is disposed.
    /// </summary>
    public void Schedule(VoidHandler work)
    {
      if (!m_work.IsAddingCompleted)
      {
        m_work.Add(work);
      }
    }

    /// <summary>
    /// Lets the work already scheduled finish, then ends the thread.
    /// </summary>
    public void Dispose()
    {
      m_work.CompleteAdding();
    }

    private void Run_()
    {
      foreach (var work in m_work.GetConsumingEnumerable())
      {
        work();
      }
    }
  }

  /// <summary>
  /// A queue of one part's tasks on a shared TaskScheduler: they run in the order they were pushed,
  /// and those still waiting when the queue is disposed do not run.
  /// </summary>
  public class TaskQueue : IDisposable
  {
    private readonly TaskScheduler m_scheduler;
    private volatile bool m_bDisposed;

    public TaskQueue(TaskScheduler scheduler)
    {
      m_scheduler = scheduler;
    }

    public void PushTask(VoidHandler task)
    {
      if (m_bDisposed)
      {
        return;
      }
      m_scheduler.Schedule(() =>
      {
        if (!m_bDisposed)
        {
          task();
        }
      });
    }

    public void Dispose()
    {
      m_bDisposed = true;
    }
  }
}
