/*
 * Wraps a raw, untyped result object in a typed callback-task result.
 */
namespace GuiClr.App.Tasks
{
    public interface ICallbackTaskResultFactory<T> where T : ICallbackTaskResult
    {
        T CreateResult(object result);
    }
}
