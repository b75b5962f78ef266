using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;

namespace GuiClr.App.Tasks
{
    /// <summary>
    /// Runs callback tasks either detached or one after another in queue order.
    /// </summary>
    public class CallbackTaskService
    {
        public CallbackTaskService(ITaskService taskService)
        {
            m_taskService = taskService;
        }

        // Run the task asynchronously and discard it.
        // Exceptions are unobserved and will terminate app if not handled in the task itself.
        public void RunTaskAsync(ICallbackTask task)
        {
            m_taskService.Run(async () => await task.AsyncTask);
        }

        public void EnqueueCallbackTask(ICallbackTask task)
        {
            m_tasks.Enqueue(task);

            // Starts a worker only when none is running; a task enqueued just as the worker drains
            // may wait for the next enqueue.
            if(m_tasks.IsEmpty == false && m_workerTask.IsCompleted)
            {
                // No task is currenting being processed and there's work to do.
                m_workerTask = Task.Run(() => ServiceTasks_());
            }
        }

        private async Task ServiceTasks_()
        {
            while(m_tasks.Count > 0)
            {
                // Try dequeue and wait until it's done or faulted before proceeding.
                m_tasks.TryDequeue(out ICallbackTask task);

                if(task == null)
                {
                    throw new InvalidOperationException("Could not remove task from queue.");
                }

                // Awaiting each task before dequeuing the next keeps queued tasks strictly
                // sequential.
                await task.AsyncTask;
            }
        }

        private readonly ITaskService m_taskService;
        private readonly ConcurrentQueue<ICallbackTask> m_tasks = new ConcurrentQueue<ICallbackTask>();
        private Task m_workerTask = Task.CompletedTask;
    }
}
