/*
 * Exposes a native 64-bit signed integer behind m_pIota as a long, read and written through the
 * pointer that Module1.GetIotaS64Value returns. The parameterless constructor sizes the base by
 * the native struct, and the value constructor then writes through the pointer.
 */
namespace GuiClr.Iotas
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using CmnSys;
    
    public class IotaS64 : Iota, IValueIota<long>
    {
        /// <summary>
        /// A value of this side's own (zero until set), as the setup pages hand to a directory
        /// view.
        /// </summary>
        public unsafe IotaS64() : base(sizeof(CmnSys.IotaS64))
        {
        }

        public IotaS64(long value) : this()
        {
            // Runs after this(), so it writes into whatever pointer the base constructor left; if
            // that is null, the value is lost.
            Value = value;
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
        
        public virtual unsafe long Value
        {
            get
            {
                // Reads 0 when there is no native pointer; the floating kinds read -1 in that
                // case.
                return ((base.m_pIota == null) ? 0 : *Module1.GetIotaS64Value((CmnSys.IotaS64*) base.m_pIota));
            }
            set
            {
                // Without a native pointer the assignment is skipped silently.
                if (base.m_pIota != null)
                    *Module1.GetIotaS64Value((CmnSys.IotaS64*) base.m_pIota) = value;
            }
        }
    }
}
