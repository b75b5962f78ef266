using System;

namespace Owl
{
    /// <summary>
    /// One named logger of the shared log (EagleClrApi): its name, kept also as a native string for
    /// the native-style name query, and the level it writes up to.
    /// </summary>
    internal sealed unsafe class NativeLogger : IDisposable
    {
        private std.o* m_pName;

        public NativeLogger(string name)
        {
            Name = name ?? string.Empty;
        }

        public string Name { get; }

        /// <summary>
        /// The reference the EagleClrApi calls take.
        /// </summary>
        public NativeLogger GetRef() => this;

        public std.o* NativeName => m_pName != null ? m_pName : (m_pName = Native.NewString(Name));

        public void Dispose()
        {
            Native.DeleteString(m_pName);
            m_pName = null;
        }
    }
}
