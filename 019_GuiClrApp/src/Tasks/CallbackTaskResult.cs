/*
 * Holds one typed result, set by the constructor and never changed afterward.
 */
namespace GuiClr.App.Tasks
{
    public class CallbackTaskResult<T> : ICallbackTaskResult
    {
        public CallbackTaskResult(T result)
        {
            Result = result;
        }

        public T Result { get; }
    }
}
