/*
 * Exposes a native double behind m_pIota as a managed value, read and written through the pointer
 * that Module1.GetIotaDoubleValue returns. The parameterless constructor gives the base the native
 * struct's size, and the value constructor writes after that.
 */
namespace GuiClr.Iotas
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using CmnSys;
    
    public class IotaDouble : Iota, IValueIota<double>
    {
        /// <summary>
        /// A value of this side's own (zero until set), as the setup pages hand to a directory
        /// view.
        /// </summary>
        public unsafe IotaDouble() : base(sizeof(CmnSys.IotaDouble))
        {
        }

        public IotaDouble(double value) : this()
        {
            // Written only after this() has run the base constructor; a null m_pIota at that point
            // discards the value.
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
        
        public virtual unsafe double Value
        {
            get
            {
                // A missing pointer reads as -1 here, while the integer kinds read 0.
                return ((base.m_pIota == null) ? -1 : *Module1.GetIotaDoubleValue((CmnSys.IotaDouble*) base.m_pIota));
            }
            set
            {
                // Without a native pointer the assignment is skipped silently.
                if (base.m_pIota != null)
                    *Module1.GetIotaDoubleValue((CmnSys.IotaDouble*) base.m_pIota) = value;
            }
        }
    }
}
