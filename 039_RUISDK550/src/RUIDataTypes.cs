/*
 * Defines the SDK's creation-failure exception and two mutable value structs that carry plain
 * string data, a name/value pair and an exception record, each buildable from its fields or copied
 * from another instance.
 */
using System;

namespace RUISDK_5_5_0
{
    [Serializable]
    public class RUISDKCreationException : Exception
    {
        /// <summary>
        /// Only a message is accepted, so any underlying exception must be folded into the text.
        /// </summary>
        public RUISDKCreationException(string message) : base(message)
        {
        }
    }

    public struct RUINameValuePair
    {
        public string name;
        public string value;

        public RUINameValuePair(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        /// <summary>
        /// Copies both string references field by field; strings are immutable, so the copy cannot
        /// change the source.
        /// </summary>
        public RUINameValuePair(RUINameValuePair o)
        {
            name = o.name;
            value = o.value;
        }
    }

    public struct RUIExceptionEvent
    {
        public string className;
        public string methodName;
        public string exceptionMessage;
        public string stackTrace;

        public RUIExceptionEvent(string className, string methodName, string exceptionMessage, string stackTrace)
        {
            this.className = className;
            this.methodName = methodName;
            this.exceptionMessage = exceptionMessage;
            this.stackTrace = stackTrace;
        }

        /// <summary>
        /// Copies all four fields from the source event.
        /// </summary>
        public RUIExceptionEvent(RUIExceptionEvent o)
        {
            className = o.className;
            methodName = o.methodName;
            exceptionMessage = o.exceptionMessage;
            stackTrace = o.stackTrace;
        }
    }
}
