namespace GuiClr.Base.Controls
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// A panel hosted as one tab of TabControl. It never closes or selects itself; Close and
    /// Activate only raise CloseTab and ActivateTab, and the container that subscribed does the
    /// work.
    /// </summary>
    public class TabControlTarget : System.Windows.Forms.UserControl
    {
        /// <summary>Occurs when the tab is activated.</summary>
        public event System.EventHandler ActivateTab;
        /// <summary>Occurs when the Active property changed.</summary>
        public event System.EventHandler ActiveChanged;
        /// <summary>Occurs when the tab's image changed.</summary>
        public event System.EventHandler ImageChanged;
        /// <summary>Occurs when the CanClose property changed.</summary>
        public event System.EventHandler CanCloseChanged;
        /// <summary>Occurs when tab was closed.</summary>
        public event VoidHandler Closed;
        /// <summary>Occurs when the tab should be closed.</summary>
        public event System.EventHandler CloseTab;
        /// <summary>Occurs when the tab should be flashed.</summary>
        public event VoidHandler Flash;
        /// <summary>Holds the icon which represents the tab. Default value is 'null'.</summary>
        private System.Drawing.Image m_pImage;
        /// <summary>Holds the state value wheter the tab is active or not. Default value is 'true'.</summary>
        private bool m_bActive = true;
        /// <summary>Holds the state value whether the tab can be closed or not. Default value is 'true'.</summary>
        private bool m_bCanClose = true;
        /// <summary>Holds a value indicating whether focus stealing</summary>
        /// <summary>by this target is allowed or not.</summary>
        private bool m_bAllowFocusStealing = true;
        public TabControlTarget()
            : base()
        {
        }
        /// <summary>Gets/Sets the menu shown on a right click on the tab. Default value is 'null'.</summary>
        public System.Windows.Forms.ContextMenuStrip TabContextMenu { get; set; }
        /// <summary>Raises the ActivateTab-Event.</summary>
        public void Activate() { this.raise_ActivateTab(this, new System.EventArgs()); }
        /// <summary>Raises the ActivateTab-Event.</summary>
        /// <param name="value0">The sender object.</param>
        /// <param name="value1">A System.EventArgs-instance.</param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_ActivateTab(object value0, System.EventArgs value1) { if(this.ActivateTab != null) this.ActivateTab(value0, value1); }
        /// <summary>Raises the ActiveChanged-Event.</summary>
        /// <param name="e">A System.EventArgs-instance.</param>
        protected virtual void OnActiveChanged(System.EventArgs e) { this.raise_ActiveChanged(this, e); }
        /// <summary>Raises the ActiveChanged-Event.</summary>
        /// <param name="value0">The sender object.</param>
        /// <param name="value1">A System.EventArgs-instance.</param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_ActiveChanged(object value0, System.EventArgs value1) { if(this.ActiveChanged != null) this.ActiveChanged(value0, value1); }
        /// <summary>Raises the ImageChanged-Event.</summary>
        /// <param name="e">A System.EventArgs-instance.</param>
        protected virtual void OnImageChanged(System.EventArgs e) { this.raise_ImageChanged(this, e); }
        /// <summary>Raises the ImageChanged-Event.</summary>
        /// <param name="value0">The sender object.</param>
        /// <param name="value1">A System.EventArgs-instance.</param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_ImageChanged(object value0, System.EventArgs value1) { if(this.ImageChanged != null) this.ImageChanged(value0, value1); }
        /// <summary>Gets/Sets the main icon of the tab.</summary>
        public System.Drawing.Image Image 
        { 
            get { return this.m_pImage; } 
            // Always raises ImageChanged, even when the same image is assigned again. The old
            // image is not disposed here, so the caller still owns it.
            set { this.m_pImage = value; this.OnImageChanged(new System.EventArgs()); }
        }
        /// <summary>Gets/Sets the active state of the tab.</summary>
        public bool Active 
        { 
            get { return this.m_bActive; } 
            // Raises ActiveChanged only on a real change, so the container can set Active on every
            // panel while switching tabs without a flood of events.
            set { if(this.m_bActive != value) { this.m_bActive = value; this.OnActiveChanged(new System.EventArgs()); } }
        }
        /// <summary>Gets/Sets a value whether the tab can be closed.</summary>
        public bool CanClose
        { 
            get { return this.m_bCanClose; }
            // Raises only when the value differs, so assigning the same value twice is silent.
            set { if(value != this.m_bCanClose) { this.m_bCanClose = value; this.raise_CanCloseChanged(this, new System.EventArgs()); } }
        }
        /// <summary>Raises the CanCloseChanged-Event.</summary>
        /// <param name="value0">The sender object.</param>
        /// <param name="value1">A System.EventArgs-instance.</param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_CanCloseChanged(object value0, System.EventArgs value1) { if(this.CanCloseChanged != null) this.CanCloseChanged(value0, value1); }
        /// <summary>Raises the Closed-Event.</summary>
        protected void raise_Closed() { if(this.Closed != null) this.Closed(); }
        /// <summary>Queries whether the tab can really be closed.</summary>
        /// <returns>True for accept close or false to cancel close.</returns>
        public virtual bool CloseQuery() { return true; }
        /// <summary>Raises the Flash-Event.</summary>
        protected void raise_Flash() { if(this.Flash != null) this.Flash(); }
        /// <summary>Gets or sets a boolean value whether the library</summary>
        /// <remarks>should steal the focus for the target.</remarks>
        public bool AllowFocusStealing
        {
            get { return this.m_bAllowFocusStealing; }
            // Plain storage with no change event. Nothing shown here reads it.
            set { this.m_bAllowFocusStealing = value; }
        }

        /// <summary>See base class.</summary>
        /// <param name="disposing">See the .Net Framework documentation.</param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the disposing branch runs the cleanup, and the finally still disposes the base
            // when Destruct_ throws.
            if(disposing)
            {
                try
                {
                    this.Destruct_();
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

        /// <summary>
        /// Closed is raised before the image is released, so handlers can still read Image. It is
        /// raised on every Dispose call with disposing set.
        /// </summary>
        private void Destruct_()
        {
            this.raise_Closed();
            // release the image
            System.Drawing.Image pImage = this.m_pImage;
            // The target disposes whatever image it holds when it is torn down. An image shared
            // with other controls is therefore no longer usable afterwards.
            if(pImage != null) pImage.Dispose();
            this.m_pImage = null;
        }

        private void OnCloseClick_(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only asks to close. When no container is subscribed nothing happens, and CloseQuery is
        /// consulted by the container, not here.
        /// </summary>
        public void Close() { this.raise_CloseTab(this, new System.EventArgs()); }
        /// <summary>Raises the CloseTab-Event.</summary>
        /// <param name="value0">Occurs when the tab should be closed.</param>
        /// <param name="value1">A System.EventArgs-instance.</param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_CloseTab(object value0, System.EventArgs value1) { if(this.CloseTab != null) this.CloseTab(value0, value1); }
    }
}
