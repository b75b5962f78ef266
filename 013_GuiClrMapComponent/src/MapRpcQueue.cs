using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using EagleClr;
using GuiClr.MapComponent.Interfaces;

namespace GuiClr.MapComponent
{
    /// <summary>
    /// Runs queued map tasks one at a time in the order they were added, on a single background
    /// worker that exits when the queue drains.
    /// </summary>
    public class MapRpcQueue : IMapRpcQueue
    {
        private readonly ConcurrentQueue<IMapQueueTask> m_taskQueue = new ConcurrentQueue<IMapQueueTask>();

        private readonly IRalvibexLogger m_logger;

        private Task m_workerTask;

        public MapRpcQueue(IRalvibexLogger ralvibexLogger)
        {
            m_logger = ralvibexLogger;
        }

        public void AddRequestToQueue(IMapQueueTask task)
        {
            // Null is rejected here, so a null seen by the worker means the dequeue itself failed.
            if (task == null)
            {
                throw new ArgumentException("Invalid request type passed to request queue!");
            }

            m_taskQueue.Enqueue(task);

            // Make sure that we have a worker thread after we insert a task into the queue. If we don't have one or if we have one
            // that's already completed we will create a new one. This means that we'll always try and have just one task running
            // in the background.
            // The worker is the task of an async method, which never reports Running: it counts as
            // gone only once it has completed.
            if (m_workerTask == null || m_workerTask.IsCompleted)
            {
                ExecuteTasksAsync_();
            }
        }

        // This method is meant only for testing purposes. Do not use elsewhere
        public async Task AwaitAllTasks()
        {
            // Busy-waits on a pool thread until the queue is empty; a task that has been dequeued
            // but is still executing does not keep this waiting.
            await Task.Run(() =>
            {
                while (!m_taskQueue.IsEmpty)
                {
                    // keep waiting here until tasks are out of the queue
                }
            });
        }

        #region Private

        private void ExecuteTasksAsync_()
        {
            m_workerTask = Task.Run(() => DequeueAndSendRpc_());
        }

        // Run this until the queue is empty and then let the
        // thread die. We should end up with a FIFO queue.
        private async Task DequeueAndSendRpc_()
        {
            // Count is read again on every pass, so items added while a task runs are picked up by
            // this same worker.
            while (m_taskQueue.Count > 0)
            {
                IMapQueueTask task;
                m_taskQueue.TryDequeue(out task);

                if (task == null)
                {
                    m_logger.Error("Could no dequeue task from MapRpcQueue!");
                }
                else
                {
                    // Awaiting each task before taking the next keeps execution strictly FIFO and
                    // non-overlapping.
                    await task?.Execute();
                }
            }
        }
        
        #endregion Private
    }
}
