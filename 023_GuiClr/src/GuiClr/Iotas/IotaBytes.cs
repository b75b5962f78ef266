/*
 * Reads a native byte string behind m_pIota as a managed string. There is no setter, so the value
 * can only change on the native side.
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
    
    public class IotaBytes : Iota
    {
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
        
        public unsafe string Value
        {
            get
            {
                string o = null;
                // With no native pointer the getter returns null, not an empty string.
                if (base.m_pIota != null)
                {
                    // The conversion runs on every read; nothing is cached here.
                    o = StringOps.StdStringToSystemString(Module1.GetIotaBytesValue((CmnSys.IotaBytes*) base.m_pIota));
                }
                return o;
            }
        }
    }
}
