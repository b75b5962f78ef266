/*
 * Adds nothing to Iota but the disposal override, which runs an empty Destroy before handing off
 * to the base.
 */
namespace GuiClr.Iotas
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    public class IotaS32Array : Iota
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
                    // This is in a finally so the base still runs if Destroy throws.
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path skips Destroy and passes false on.
                base.Dispose(false);
            }
        }
        
        private void Destroy()
        {
        }
    }
}
