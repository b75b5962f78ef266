using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using GuiClr.MapComponent;
using GuiClr.MapComponent.Interfaces;
using Xunit;

namespace Tests.Maps
{
    /// <summary>
    /// Map changes go to the server through one queue: each task runs after the one before it has
    /// finished, in the order they were added, and a missing task is refused.
    /// </summary>
    public class MapRpcQueueTests
    {
        private sealed class Step : IMapQueueTask
        {
            private readonly int m_n;
            private readonly List<string> m_log;
            private readonly CountdownEvent m_done;

            public Step(int n, List<string> log, CountdownEvent done)
            {
                m_n = n;
                m_log = log;
                m_done = done;
            }

            public async Task Execute()
            {
                lock (m_log) m_log.Add("start " + m_n);
                await Task.Delay(m_n == 1 ? 100 : 5);
                lock (m_log) m_log.Add("end " + m_n);
                m_done.Signal();
            }
        }

        [Fact]
        public void Tasks_run_one_after_another_in_the_order_added()
        {
            var log = new List<string>();
            var queue = new MapRpcQueue(null);
            using (var done = new CountdownEvent(3))
            {
                for (int n = 1; n <= 3; n++)
                    queue.AddRequestToQueue(new Step(n, log, done));

                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
            }
            Assert.Equal(new[] { "start 1", "end 1", "start 2", "end 2", "start 3", "end 3" }, log);
        }

        [Fact]
        public void A_missing_task_is_refused()
        {
            Assert.Throws<ArgumentException>(() => new MapRpcQueue(null).AddRequestToQueue(null));
        }
    }
}
