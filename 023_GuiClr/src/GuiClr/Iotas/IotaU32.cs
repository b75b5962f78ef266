/*
 * Exposes a native 32-bit unsigned integer behind m_pIota as a uint, read and written through the
 * pointer that Module1.GetIotaU32Value returns. The parameterless constructor sizes the base by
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
    
    public class IotaU32 : Iota, IValueIota<uint>
    {
        /// <summary>
        /// A value of this side's own (zero until set), as the setup pages hand to a directory
        /// view.
        /// </summary>
        public unsafe IotaU32() : base(sizeof(CmnSys.IotaU32))
        {
        }

        public IotaU32(uint value) : this()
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
        
        public virtual unsafe uint Value
        {
            get
            {
                // Reads 0 when there is no native pointer; the floating kinds read -1 in that
                // case.
                return ((base.m_pIota == null) ? 0 : *Module1.GetIotaU32Value((CmnSys.IotaU32*) base.m_pIota));
            }
            set
            {
                // Without a native pointer the assignment is skipped silently.
                if (base.m_pIota != null)
                    *Module1.GetIotaU32Value((CmnSys.IotaU32*) base.m_pIota) = value;
            }
        }
    }
}
