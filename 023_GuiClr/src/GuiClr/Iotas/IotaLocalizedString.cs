/*
 * Yields a localization key, either from the native value behind m_pIota or, when there is none,
 * from m_key as set by the constructor or by Value's setter. Value reads through the virtual Key,
 * so an override of Key also changes what Value returns.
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
    
    public class IotaLocalizedString : Iota, IValueIota<string>
    {
        /// <summary>
        /// The key of a value made on this side, which has no native value.
        /// </summary>
        private string m_key;

        public IotaLocalizedString()
        {
        }

        public IotaLocalizedString(string key)
        {
            m_key = key;
        }

        /// <summary>
        /// The value is the lookup key.
        /// </summary>
        public string Value
        {
            get { return Key; }
            set { m_key = value; }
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
        
        public virtual unsafe string Key
        {
            get
            {
                string o = m_key;
                // The native key takes precedence whenever m_pIota is set; m_key is used only when
                // it is null.
                if (base.m_pIota != null)
                {
                    // Takes the key pointer from GetIotaLocalizedStringKey and passes it to
                    // GetKeyString, and StringOps then converts that result.
                    o = StringOps.StdStringToSystemString(Module1.GetKeyString(Module1.GetIotaLocalizedStringKey((CmnSys.IotaLocalizedString*) base.m_pIota)));
                }
                return o;
            }
        }
    }
}
