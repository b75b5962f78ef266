using System.Collections.Generic;
using System.Threading.Tasks;

namespace EagleCs
{
    /// <summary>
    /// Lets at most a given number of asynchronous jobs run at once: WaitAsync takes a slot or
    /// waits for one, Release hands the slot to the next waiter or frees it, and Reset gives back
    /// every slot (for jobs that were cancelled and never released theirs).
    /// </summary>
    public class AsyncSemaphore
    {
        private readonly int m_maxCount;
        private int m_count;
        private readonly Queue<TaskCompletionSource<bool>> m_waiters = new Queue<TaskCompletionSource<bool>>();

        public AsyncSemaphore(int count)
        {
            m_maxCount = count;
            m_count = count;
        }

        public bool IsAvailable
        {
            get
            {
                lock (m_waiters)
                {
                    return m_count > 0;
                }
            }
        }

        public Task WaitAsync()
        {
            lock (m_waiters)
            {
                if (m_count > 0)
                {
                    --m_count;
                    return Task.CompletedTask;
                }
                var waiter = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                m_waiters.Enqueue(waiter);
                return waiter.Task;
            }
        }

        /// <summary>
        /// A release beyond the slots there are (a job released after a Reset) frees nothing more.
        /// </summary>
        public void Release()
        {
            TaskCompletionSource<bool> next = null;
            lock (m_waiters)
            {
                if (m_waiters.Count > 0)
                {
                    next = m_waiters.Dequeue();
                }
                else if (m_count < m_maxCount)
                {
                    ++m_count;
                }
            }
            next?.SetResult(true);
        }

        public void Reset()
        {
            var woken = new List<TaskCompletionSource<bool>>();
            lock (m_waiters)
            {
                m_count = m_maxCount;
                while (m_count > 0 && m_waiters.Count > 0)
                {
                    woken.Add(m_waiters.Dequeue());
                    --m_count;
                }
            }
            foreach (var waiter in woken)
            {
                waiter.SetResult(true);
            }
        }
    }
}
