using System;

namespace EagleClr
{
    /// <summary>
    /// A set of flags of the enum T, read by index. The licensing page (021) reads a server's caps
    /// through it (ServerCaps converts to it).
    /// </summary>
    public class Flags<T> where T : struct
    {
        private readonly Func<T, bool> m_test;

        public Flags(Func<T, bool> test)
        {
            m_test = test;
        }

        public bool this[T flag]
        {
            get { return m_test(flag); }
        }
    }
}
