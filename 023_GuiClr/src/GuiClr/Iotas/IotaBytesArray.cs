/*
 * Turns a native vector of strings behind m_pIota into a new managed List<string> on every read.
 * Changes to that list never reach the native side.
 */
namespace GuiClr.Iotas
{
    using System.Collections.Generic;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using CmnSys;
    using Owl;
    using NativeLayouts;
    
    public class IotaBytesArray : Iota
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
        
        public unsafe List<string> Value
        {
            get
            {
                Block24Slot40* vectors;
                // A null pointer yields null, while an empty native vector yields an empty list.
                if (base.m_pIota == null)
                {
                    return null;
                }
                vectors = Module1.GetIotaBytesArrayValue((CmnSys.IotaBytesArray*) base.m_pIota);
                // The capacity is set from the vector size up front, so adding the items does not
                // grow the list again.
                List<string> strs = new List<string>((int) Module1.GetStringVectorSize(vectors));
                // The size is queried again on each pass. For a size of 3, indices 0, 1 and 2 are
                // read, and the list keeps that order.
                for (uint index = 0; index < Module1.GetStringVectorSize(vectors); index++)
                {
                    strs.Add(StringOps.StdStringToSystemString(Module1.GetStringVectorItem(vectors, index)));
                }
                return strs;
            }
        }
    }
}
