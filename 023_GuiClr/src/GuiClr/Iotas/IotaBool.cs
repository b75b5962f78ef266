/*
 * Exposes a native boolean behind the Iota base's m_pIota pointer as a managed bool. The
 * parameterless constructor passes the native struct's size to the base, and the value constructor
 * then writes through the pointer. Reads and writes both go through Module1.GetIotaBoolValue. With
 * no native pointer, reads give false and writes are dropped.
 */
namespace GuiClr.Iotas
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using CmnSys;
    
    public class IotaBool : Iota, IValueIota<bool>
    {
        /// <summary>
        /// A value of this side's own (zero until set), as the setup pages hand to a directory
        /// view.
        /// </summary>
        public unsafe IotaBool() : base(sizeof(CmnSys.IotaBool))
        {
        }

        public IotaBool(bool value) : this()
        {
            // Runs after this() has handed the size to the base; if m_pIota is still null here,
            // the value is lost.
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
        
        public virtual unsafe bool Value
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The value is read as a byte, and any nonzero byte counts as true, so a stored 2
                // reads back as true.
                return ((base.m_pIota == null) ? false : (*(byte*) Module1.GetIotaBoolValue((CmnSys.IotaBool*) base.m_pIota) != 0));
            }
            set
            {
                if (base.m_pIota != null)
                    *Module1.GetIotaBoolValue((CmnSys.IotaBool*) base.m_pIota) = value;
            }
        }
    }
}
