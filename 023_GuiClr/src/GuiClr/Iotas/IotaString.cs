/*
 * Yields a string either from the native value behind m_pIota or, when there is none, from
 * m_value. The setter only ever stores m_value, so where a native value exists, every read returns
 * that native value.
 */
namespace GuiClr.Iotas
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using CmnSys;
    using Owl;
    
    public class IotaString : Iota, IValueIota<string>
    {
        /// <summary>
        /// The text of a value made on this side, which has no native value.
        /// </summary>
        private string m_value;

        public IotaString()
        {
        }

        public IotaString(string value)
        {
            m_value = value;
        }

        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool bDisposing)
        {
            if (bDisposing)
            {
                try
                {
                    this.Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        
        private void Destroy()
        {
        }
        
        public virtual unsafe string Value
        {
            get
            {
                // Starts from m_value and replaces it only when a native pointer exists. With
                // neither, the result is null.
                string o = m_value;
                if (base.m_pIota != null)
                {
                    // The conversion runs on every read; nothing is cached back into m_value.
                    o = StringOps.StdStringToSystemString(Module1.GetIotaStringValue((CmnSys.IotaString*) base.m_pIota));
                }
                return o;
            }
            // Stores into m_value alone; nothing is written to the native side.
            set { m_value = value; }
        }
    }
}
