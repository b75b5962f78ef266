using System;
using System.Runtime.CompilerServices;

using NativeHandles;


namespace GuiClr.Client.Controls
{
    /// <summary>
    /// Setup page control bound to an info item
    /// </summary>
    public partial class InfoItemSetupControl : ISetupPageControl, IDisposable
    {    
        /// <summary>
        /// Get the info item name
        /// </summary>
        public virtual unsafe std.PackedValue *GetInfoItemName()
        {
            // The native implementation pointer is reinterpreted directly as the name value.
            return((std.PackedValue*)m_pNativeImpl);
        }
        
        /// <summary>
        /// Get the parameter proxy
        /// </summary>
        public virtual IInfoItemParameterProxy GetProxy()
        {
            return(m_pProxy);
        }

        /// <summary>
        /// Construct
        /// </summary>
        void Construct_()
        {}

        /// <summary>
        /// notify the consumer of ItemChanged
        /// </summary>
        protected void raise_ItemChanged()
        {
            // The handler list is copied first so a handler removed on another thread cannot cause
            // a null call.
            var local_event = ItemChanged;
            if (local_event != null)
                local_event();
        }

        /// <summary>
        /// ItemChanged
        /// </summary>
        public event GuiClr.VoidHandler ItemChanged;

        /// <summary>
        /// Whether an item has been received
        /// </summary>
        public Boolean ItemReceived
        {
            // This stays false until an item has been received.
            get { return m_bReceivedItem; }
        }

        unsafe ControlGroupNativeImpl *NativeImpl
        {
            get
            {
                return m_pNativeImpl;
            }
        }

#region Members

        /// <summary>
        /// Parameter proxy
        /// </summary>
        IInfoItemParameterProxy m_pProxy;

        /// <summary>
        /// Received the item
        /// </summary>
        Boolean m_bReceivedItem;

        /// <summary>
        /// Native implementation
        /// </summary>
        unsafe ControlGroupNativeImpl *m_pNativeImpl;

#endregion Members

        /// <summary>
        /// Calls Dispose(true) and then suppresses the finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
