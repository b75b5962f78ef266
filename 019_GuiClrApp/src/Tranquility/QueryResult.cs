/*
 * Holds either a query's result or the exception that replaced it; the unused one stays at its
 * default.
 */
using System;

namespace GuiClr.App.Tranquility
{
    public class QueryResult<T>
    {
        public QueryResult(T result)
        {
            Result = result;
        }

        public QueryResult(Exception exception)
        {
            Exception = exception;
        }

        public T Result { get; }

        public Exception Exception { get; }
    }
}
