/*
 * Holds a managed list of string pairs with no native side. The list is created with the object,
 * so Value is never null and starts out empty.
 */
namespace GuiClr.Iotas
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    public class IotaLocalizedStringArray : Iota
    {
        /// <summary>
        /// The entries, each its key and its displayed text, of an array made on this side (024's
        /// enum-options attribute reads them).
        /// </summary>
        private readonly System.Collections.Generic.List<System.Tuple<string, string>> m_values = new System.Collections.Generic.List<System.Tuple<string, string>>();

        public System.Collections.Generic.List<System.Tuple<string, string>> Value
        {
            // Returns the one stored list, so callers fill it by adding to what this returns;
            // there is no setter and no constructor argument.
            get { return m_values; }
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
    }
}
