using System.Threading.Tasks;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Queue to run Map tasks (asynchronous operations/ RPC requests) one by one. We need
    /// to queue Map RPC requests because a lot of our RPC mechanism relies on awaiting response messages in the same thread that
    /// generated the request and can create Exception/Socket flows that throw errors in Release mode.
    /// </summary>
    public interface IMapRpcQueue
    {
        /// <summary>
        /// Tasks are queued and run one after another, never at the same time.
        /// </summary>
        void AddRequestToQueue(IMapQueueTask task);

        /// <summary>
        /// Completes when every task queued so far has finished.
        /// </summary>
        Task AwaitAllTasks();
    }
}
