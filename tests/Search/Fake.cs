using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using GuiClr.App;

namespace Tests.Search
{
    /// <summary>
    /// An interface whose calls are answered by functions of their arguments, by method name; any
    /// other call is not supported.
    /// </summary>
    internal sealed class Fake<T> : RealProxy
    {
        private readonly Dictionary<string, Func<object[], object>> m_calls;

        public Fake(Dictionary<string, Func<object[], object>> calls) : base(typeof(T))
        {
            m_calls = calls;
        }

        public T Instance => (T)GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            if (!m_calls.TryGetValue(call.MethodName, out Func<object[], object> answer))
                throw new NotSupportedException(call.MethodName);
            return new ReturnMessage(answer(call.Args), null, 0, call.LogicalCallContext, call);
        }
    }

    internal static class Gids
    {
        /// <summary>
        /// A new id of the given kind.
        /// </summary>
        public static T New<T>(GidType type) where T : Gid
        {
            return (T)(Gid)new GidProtoConvert { Id = Guid.NewGuid().ToByteArray(), Type = type };
        }
    }
}
