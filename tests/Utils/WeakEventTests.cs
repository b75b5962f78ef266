using System;
using System.Threading;
using GuiClr;
using Xunit;

namespace Tests.Utils
{
    /// <summary>
    /// A weak event is raised on one thread while another thread subscribes and unsubscribes.
    /// </summary>
    public class WeakEventTests
    {
        private void OnRaised_()
        {
        }

        [Fact]
        public void Raising_while_handlers_come_and_go_on_another_thread_does_not_throw()
        {
            var weakEvent = new WeakEvent<Action>();
            var handlers = new Action[4];
            for (int i = 0; i < handlers.Length; i++)
                handlers[i] = new WeakEventTests().OnRaised_;
            Exception error = null;
            bool stop = false;
            var raiser = new Thread(() =>
            {
                try
                {
                    while (!Volatile.Read(ref stop))
                        weakEvent.Raise();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            raiser.Start();
            for (int n = 0; n < 20000 && error == null; n++)
            {
                foreach (var handler in handlers)
                    weakEvent.Add(handler);
                foreach (var handler in handlers)
                    weakEvent.Remove(handler);
            }
            Volatile.Write(ref stop, true);
            raiser.Join();

            Assert.Null(error);
        }
    }
}
