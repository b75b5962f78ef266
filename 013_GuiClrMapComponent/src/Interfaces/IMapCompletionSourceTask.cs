using System.Threading.Tasks;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Represents a TaskCompletionSource that will await a result from running the Execute() method. 
    /// Some limitations in wrapping a rpc call with a MapCompletionSource require us to use Execute()
    /// in the Source object.
    /// </summary>
    public interface IMapCompletionSourceTask<TResult> : IMapQueueTask
    {
        /// <summary>
        /// The result is set when Execute runs, so awaiting this task before the queue runs it
        /// waits until then.
        /// </summary>
        TaskCompletionSource<TResult> ExecuteTaskCompletionSource { get; }
    }
}
