/*
 * Runs a callback on the UI dispatcher once a work task finishes. The constructor attaches a
 * continuation to the work task. When that continuation fires, it posts a closure at Render
 * priority that wraps the task's result through the factory and passes it to the callback.
 * AsyncTask is that continuation, not the work task itself.
 */
using EagleClr;
using GuiClr.Controls;
using System;
using System.Threading.Tasks;
using System.Windows.Threading;

namespace GuiClr.App.Tasks
{
    public class CallbackTask<T> : ICallbackTask
    {
        public delegate void TaskCompletedCallback(ICallbackTaskResult parameter);
        public Task AsyncTask { get; }

        public CallbackTask(Task<T> asyncWorkFunction, TaskCompletedCallback taskCompleteCallback,
            ICallbackTaskResultFactory<ICallbackTaskResult> callBackTaskResultFactory, IDispatcherService dispatcherService = null)
        {
            m_callbackTaskResultFactory = callBackTaskResultFactory;
            m_dispatcherService = dispatcherService ?? new DispatcherService();

            // ContinueWith runs whether the work task succeeded, faulted or was canceled.
            AsyncTask = asyncWorkFunction.ContinueWith((completedTask) =>
                {
                    // This is safe, given that the Task is complete. (http://blogs.msdn.com/b/pfxteam/archive/2012/08/02/processing-the-results-of-a-task-without-blocking-the-ui-thread.aspx)
                    m_dispatcherService.BeginInvoke(DispatcherPriority.Render, () =>
                        {
                            try
                            {
                                // Result rethrows a faulted or canceled task's error as
                                // AggregateException, and a bad cast in the factory throws too;
                                // both are logged and the callback is skipped.
                                taskCompleteCallback(m_callbackTaskResultFactory.CreateResult(completedTask.Result));
                            }
                            catch (Exception ex)
                            {
                                s_logger.Error($"Could not complete request for type {GetType()} with exception type: {ex}");
                            }
                        });
                }
            );
        }

        private readonly IDispatcherService m_dispatcherService;
        private readonly ICallbackTaskResultFactory<ICallbackTaskResult> m_callbackTaskResultFactory;
        private static readonly Logger s_logger = new Logger("GuiClr.App.Tasks.CallBackTask");
    }
}
