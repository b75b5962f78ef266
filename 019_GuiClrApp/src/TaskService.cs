/*
 * Instance wrappers over Task.Run and Task.Factory.StartNew. StartNew schedules on
 * TaskScheduler.Current, which may differ from the thread pool that Task.Run always uses.
 */
using System.Threading.Tasks;

namespace GuiClr.App
{
    /// <summary>
    /// <inheritdoc cref="ITaskService"/>
    /// </summary>
    public class TaskService : ITaskService
    {
        /// <inheritdoc cref="ITaskService.Run(Action)"/>
        public Task Run(System.Action action)
        {
            return System.Threading.Tasks.Task.Run(action);
        }

        /// <inheritdoc cref="ITaskService.StartNew(Action)"/>
        public Task StartNew(System.Action action)
        {
            return System.Threading.Tasks.Task.Factory.StartNew(action);
        }
    }
}
