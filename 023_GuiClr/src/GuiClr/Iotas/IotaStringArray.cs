/*
 * Keeps a managed list of strings with no native counterpart. The constructor copies the given
 * sequence, and Value hands out that stored list.
 */
namespace GuiClr.Iotas
{
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    
    public class IotaStringArray : Iota
    {
        /// <summary>
        /// The values of a list made on this side, as the setup pages hand it to a directory view.
        /// </summary>
        private readonly System.Collections.Generic.List<string> m_values;

        public IotaStringArray(System.Collections.Generic.IEnumerable<string> values)
        {
            // Because of the copy, later changes to the caller's source do not show here. A null
            // sequence makes the List constructor throw.
            m_values = new System.Collections.Generic.List<string>(values);
        }

        public System.Collections.Generic.List<string> Value
        {
            // Returns the stored list itself, so edits made through it change the values held.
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
