using System.Threading;
using EagleCs;
using Xunit;

namespace Tests.Eagle
{
    public class FutureTests
    {
        [Fact]
        public void Setting_the_value_wakes_every_thread_waiting_in_Get()
        {
            var future = new Future<int>();
            var got = new int[2];
            var waiters = new Thread[2];
            for (int i = 0; i < 2; i++)
            {
                int n = i;
                waiters[n] = new Thread(() => got[n] = future.Get()) { IsBackground = true };
                waiters[n].Start();
            }
            while ((waiters[0].ThreadState & waiters[1].ThreadState & ThreadState.WaitSleepJoin) == 0)
                Thread.Sleep(10);

            future.GetPromise().Set(7);

            Assert.True(waiters[0].Join(5000) && waiters[1].Join(5000));
            Assert.Equal(new[] { 7, 7 }, got);
        }
    }
}
