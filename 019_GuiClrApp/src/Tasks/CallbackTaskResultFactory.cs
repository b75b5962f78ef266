/*
 * Casts an untyped result to T and wraps it; any failure, for example null when T is int, becomes
 * an ArgumentException.
 */
using System;

namespace GuiClr.App.Tasks
{
    public class CallbackTaskResultFactory<T> : ICallbackTaskResultFactory<ICallbackTaskResult>
    {
        public ICallbackTaskResult CreateResult(object result)
        {
            try
            {
                return new CallbackTaskResult<T>((T)result);
            }
            catch(Exception ex)
            {
                throw new ArgumentException("Cannot create result.", ex);
            }
        }
    }
}
