namespace GuiClr.Base.Controls
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    /// <summary>Represents a tab control.</summary>
    public class TabControl : System.Windows.Forms.UserControl
    {
        // Layout of the tab strip and the panel area, in pixels.
        internal const int kTabStripVPadding = 2;      // above and below the tabs
        internal const int kTabStripXBefore = 24;      // left of a tab's text: its slanted edge
        internal const int kTabStripXAfter = 22;       // right of the last tab: the tab list button
        internal const int kTabStripXOverlap = 16;     // how far a tab's slanted edge runs under its left neighbour
        internal const int kTabTextCloseXPad = 20;     // between a tab's text and its close button
        internal const int kCloseXAfter = 4;           // right of a tab's close button
        internal const int kTabListXPad = 4;           // right of the tab list button
        internal static readonly int kScrollBarDim = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
        internal const int kScrollBarSmallChange = 20;
        internal const int kMinimumWidth = 200;        // below this the tab panel scrolls
        internal const int kMinimumHeight = 150;
        /// <summary>Occurs when the tab is changing.</summary>
        public event VoidHandler SelectedTabChanging;
        /// <summary>Occurs when the tab is changed.</summary>
        public event VoidHandler SelectedTabChanged;
        /// <summary>Occurs when the control collection changed.</summary>
        public event System.EventHandler TabsChanged;
        /// <summary>Holds the tab control container.</summary>
        protected TabStrip m_pTabStrip;
        /// <summary>Holds the currently active tab.</summary>
        protected TabStripTab m_pCurrentSelection;
        /// <summary>Holds the control when its undocked.</summary>
        protected TabControlTarget m_pUndockedControl;
        public TabControl()
        {
            bool bSuccess = false;
            try
            {
                this.Construct_();
                bSuccess = true;
            }
            finally
            {
                // If construction throws, the base is disposed so the partly built control does
                // not keep its handle. Destruct_ is skipped because the strip may not exist yet.
                if(bSuccess == false) base.Dispose(true);
            }
        }
        /// <summary>See base class.</summary>
        /// <param name="disposing">See the .Net Framework documentation.</param>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if(disposing)
            {
                try
                {
                    this.Destruct_();
                }
                finally
                {
                    // The base is disposed even when the strip's Dispose throws.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Destruct_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        /// <summary>Adds a new tab.</summary>
        /// <param name="pControl">Control to add.</param>
        public void AddTab(TabControlTarget pControl)
        {
            // Fill docking stacks every panel on the same area, so the selected one is shown by
            // BringToFront and by hiding the others.
            pControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(pControl);
            TabStripTab pNewTab = new TabStripTab(pControl);
            this.AttachEventHandlers_(pNewTab);
            this.m_pTabStrip.Items.Add(pNewTab);
            // A new tab always becomes the selection, which hides the previous panel.
            this.SetSelectedItem_(pNewTab);
            System.EventArgs e = new System.EventArgs();
            // TabsChanged is raised only after the tab is added and selected, so handlers already
            // see the new selection.
            this.raise_TabsChanged(this, e);
        }
        /// <summary>Undocks a control from the tab collection.</summary>
        /// <param name="control">Control to undock.</param>
        /// <returns>Token for redocking.</returns>
        public object UndockControl(TabControlTarget control)
        {
            foreach(TabStripTab current in this.m_pTabStrip.Items)
            {
                if(current.Control == control)
                {
                    // Handlers must come off while current.Control still points at the panel,
                    // because once Control is cleared DetachEventHandlers_ cannot reach it.
                    if(control != null) this.DetachEventHandlers_(current);
                    this.Controls.Remove(control);
                    // Only one undocked panel is remembered. Undocking a second one overwrites
                    // this field, and the first panel is no longer listed by GetOrderedControls.
                    this.m_pUndockedControl = current.Control;
                    current.Control = null;
                    // The tab stays in the strip with a null Control. SetSelectedItem_ falls back
                    // to m_pUndockedControl so the tab can still be shown as selected.
                    this.SetSelectedItem_(current);
                    this.m_pTabStrip.PerformLayout();
                    // The tab item itself is the redock token. It returns null when the control is
                    // in no tab.
                    return current;
                }
            }
            return null;
        }
        /// <summary>Redocks an undocked control.</summary>
        /// <param name="token">Token obtained by 'UndockControl'.</param>
        /// <param name="control">Control to redock.</param>
        public void RedockControl(object token, TabControlTarget control)
        {
            foreach(TabStripTab current in this.m_pTabStrip.Items)
            {
                if(current == token)
                {
                    // Attach handlers only after Control is set, otherwise the panel's CloseTab
                    // and ActivateTab would not be hooked.
                    this.Controls.Add(control);
                    current.Control = control;
                    this.AttachEventHandlers_(current);
                    this.m_pUndockedControl = null;
                    // The token is usually already the selection, so this is cleared to force
                    // SetSelectedItem_ past its same-item check. That check is what re-shows and
                    // activates the redocked panel.
                    this.m_pCurrentSelection = null;
                    this.SetSelectedItem_(current);
                    break;
                }
            }
            // Runs even when the token matches no tab. In that case the control is not added.
            this.m_pTabStrip.PerformLayout();
        }
        /// <summary>Gets the current selection tab.</summary>
        public System.Windows.Forms.ToolStripItem SelectedItem { get { return this.m_pCurrentSelection; } }
        /// <summary>Selects the next tab that matches.</summary>
        /// <param name="pType">Type of the tab.</param>
        /// <param name="bNext">
        /// Determines which tab:
        /// 'true' for the next tab or
        /// 'false' for the previous tab.
        /// </param>
        /// <returns>The matching tab or 'null' if not found.</returns>
        public TabControlTarget CycleTabs(System.Type pType, [MarshalAs(UnmanagedType.U1)] bool bNext)
        {
            if(this.m_pCurrentSelection != null)
            {
                int nTabIndex = this.m_pTabStrip.Items.IndexOf(this.m_pCurrentSelection);
                // Returns null when nothing is selected or the selection is no longer in the
                // strip.
                if(nTabIndex > -1)
                {
                    int nOldIndex = nTabIndex;
                    TabStripTab pTab;
                    TabControlTarget pControl;
                    while(true)
                    {
                        if(bNext)
                        {
                            // Wraps around. With 4 tabs and the selection at 3, moving next checks
                            // 0, 1, 2 and then 3.
                            if(nTabIndex < this.m_pTabStrip.Items.Count - 1) nTabIndex++;
                            else nTabIndex = 0;
                        }
                        else
                        {
                            if(nTabIndex > 0) nTabIndex--;
                            else nTabIndex = this.m_pTabStrip.Items.Count - 1;
                        }
                        // This cast throws if the strip holds an item that is not a TabStripTab.
                        if((pTab = (TabStripTab) this.m_pTabStrip.Items[nTabIndex]) != null)
                        {
                            // Undocked tabs, which have a null Control, are skipped. Subclasses of
                            // pType match.
                            if((pControl = pTab.Control) != null && pType.IsInstanceOfType(pControl))
                            {
                                this.SetSelectedItem_(pTab);
                                return pControl;
                            }
                        }
                        // The loop stops after one full lap. Because the start tab is checked
                        // last, the current tab is returned if it is the only match.
                        if(nTabIndex == nOldIndex) break;
                    }
                }
            }
            return null;
        }
        /// <summary>Selects a tab via it's index.</summary>
        /// <param name="index">The index of the tab to select.</param>
        public void SelectTab(int index) { this.SetSelectedIndex_(index); }
        /// <summary>Clears the tab collection.</summary>
        public void ClearTabs()
        {
            // The selection is cleared first so no panel is re-shown while the tabs are being torn
            // down.
            this.SetSelectedItem_(null);
            foreach(TabStripTab current in this.m_pTabStrip.Items)
            {
                // An undocked panel is not disposed here, because the tab holds no reference to
                // it.
                if(current.Control != null)
                {
                    this.DetachEventHandlers_(current);
                    TabControlTarget pTarget = current.Control;
                    global::Module1.SafeDispose(ref pTarget);
                }
            }
            // The tab items are removed but not disposed, unlike in CloseTab_.
            this.m_pTabStrip.Items.Clear();
            System.EventArgs e = new System.EventArgs();
            this.raise_TabsChanged(this, e);
        }
        /// <summary>Closes the currently selected tab.</summary>
        public void CloseSelectedTab() { this.CloseTab_(this.m_pCurrentSelection); }
        /// <summary>Closes a specific tab.</summary>
        /// <param name="pControl">Control representing the tab to close.</param>
        public void CloseTab(TabControlTarget pControl)
        {
            if(pControl != null)
            {
                foreach(TabStripTab current in this.m_pTabStrip.Items)
                {
                    // Only the first tab holding the panel is closed. A panel that is not found is
                    // ignored.
                    if(current.Control == pControl)
                    {
                        this.CloseTab_(current);
                        break;
                    }
                }
            }
        }
        /// <summary>Gets/Sets the selected tab.</summary>
        public TabControlTarget SelectedTab
        {
            get 
            {
                var pSelectedItem = this.m_pCurrentSelection;
                if(pSelectedItem == null) return null;
                return pSelectedItem.Control;
            }
            
            set 
            { 
                // No break, so if several tabs share the control the last one wins. Assigning null
                // selects the undocked tab.
                foreach(TabStripTab current in this.m_pTabStrip.Items)
                {
                    if(current.Control == value)
                    {
                        this.SetSelectedItem_(current);
                    }
                }
            }
        }
        /// <summary>Gets/Sets the value whether the tab strip is visible or not.</summary>
        public bool ShowTabStrip
        {
            get { return this.m_pTabStrip.Visible; }
            set { this.m_pTabStrip.Visible = value; }
        }
        /// <summary>Gets/Sets a value indicating whether the tab list-button is visible or not.</summary>
        public bool ShowTabListButton
        {
            get { return this.m_pTabStrip.ShowTabListButton; }
            set { this.m_pTabStrip.ShowTabListButton = value; }
        }

        /// <summary>Gets a collection of all child windows in order.</summary>
        /// <returns>The collection of all child windows in order.</returns>
        public System.Collections.Generic.List<System.Windows.Forms.Control> GetOrderedControls()
        {
            System.Collections.Generic.List<System.Windows.Forms.Control> pControls;
            pControls = new System.Collections.Generic.List<System.Windows.Forms.Control>();
            foreach(TabStripTab current in this.m_pTabStrip.Items)
            {
                if(current != null)
                {
                    // The undocked slot is filled with m_pUndockedControl. If that is null, the
                    // list contains a null entry.
                    if(current.Control != null) pControls.Add(current.Control);
                    else pControls.Add(this.m_pUndockedControl);
                }
            }
            return pControls;
        }

        /// <summary>Initializes the control.</summary>
        protected void Construct_()
        {
            // create the tab pages
            TabStrip pStrip = new TabStrip(this);
            // The strip must exist before any tab is added. Every member dereferences it without
            // checking.
            this.m_pTabStrip = pStrip;
            this.Controls.Add(pStrip);
        }

        protected void Destruct_()
        {
            // release the tab pages
            TabStrip gStrip = this.m_pTabStrip;
            // Panels are disposed with the control's children. The strip is disposed explicitly
            // and then cleared so repeated Dispose calls are harmless.
            if(gStrip != null) gStrip.Dispose();
            this.m_pTabStrip = null;
        }

        /// <summary>Closes the specified tab.</summary>
        /// <param name="pTab">Item to close.</param>
        protected void CloseTab_(TabStripTab pTab)
        {
            if(pTab != null)
            {
                // A tab with no panel closes without asking. Otherwise the panel's CloseQuery can
                // veto the close.
                if(pTab.Control == null || pTab.Control.CloseQuery())
                {
                    int nSelectTab = -1;
                    if(pTab == this.m_pCurrentSelection)
                    {
                        // This picks the neighbour to select afterwards. Closing the last of 3
                        // tabs (index 2) gives 1; closing index 0 of 3 gives 0, which after
                        // removal is the old second tab.
                        nSelectTab = this.m_pTabStrip.Items.IndexOf(pTab);
                        if(nSelectTab >= (this.m_pTabStrip.Items.Count - 1))
                            nSelectTab = this.m_pTabStrip.Items.Count - 2;
                        // The index is compared against Controls.Count, which also counts the
                        // strip, not only the tabs.
                        if(nSelectTab >= 0 && nSelectTab < this.Controls.Count)
                        {
                            // Focus is moved before the panel is disposed so it does not drop to
                            // nothing. The neighbour at nSelectTab is still an unremoved index at
                            // this point.
                            if(pTab.Control != null && pTab.Control.ContainsFocus)
                            {
                                TabStripTab pNextTab = (TabStripTab) this.m_pTabStrip.Items[nSelectTab];
                                if(pNextTab.Control != null) pNextTab.Control.Select();
                            }
                        }				
                    }
                    if(pTab.Control != null)
                    {
                        // Handlers are detached before Dispose, because disposing raises Closed
                        // and must not route back into this control.
                        this.DetachEventHandlers_(pTab);
                        this.Controls.Remove(pTab.Control);
	                    TabControlTarget pControl = pTab.Control;
	                    if(pControl != null) pControl.Dispose();
                    }
	                this.m_pTabStrip.Items.Remove(pTab);
	                if(pTab != null) pTab.Dispose();
                    // The check is made again after removal. Selecting an index equal to the
                    // closed tab's old position now lands on its former right-hand neighbour.
                    if(nSelectTab >= 0 && nSelectTab < this.Controls.Count)
                        this.SetSelectedIndex_(nSelectTab);
                    else if(pTab == this.m_pCurrentSelection)
                        this.SetSelectedItem_(null);
                    System.EventArgs e = new System.EventArgs();
                    this.raise_TabsChanged(this, e);
                }
            }
        }
        /// <summary>Raised when the selection tab is changing.</summary>
        protected void raise_SelectedTabChanging() { if(this.SelectedTabChanging != null) SelectedTabChanging(); }
        /// <summary>Raised when the selection tab changed.</summary>
        protected void raise_SelectedTabChanged() { if(this.SelectedTabChanged != null) SelectedTabChanged(); }
        /// <summary>Raises the TabsChanged-Event.</summary>
        /// <param name="value0">Occurs when the control collection changed.</param>
        /// <param name="value1">A System.EventArgs-instance.</param>
        [System.Runtime.CompilerServices.SpecialName()]
        protected void raise_TabsChanged(object value0, System.EventArgs value1) { if(this.TabsChanged != null) this.TabsChanged(value0, value1); }

        /// <summary>Selects the specified tab.</summary>
        /// <param name="pTab">Item to select.</param>
        protected void SelectTab_(TabStripTab pTab)
        {
            if(pTab != null)
            {
                this.SetSelectedItem_(pTab);
            }
        }

        /// <summary>Called when the tool tip should be shown.</summary>
        /// <param name="pToolTip">The tool tip to show.</param>
        protected void OnToolTip_(string pToolTip)
        {
            this.m_pTabStrip.ToolTipString = pToolTip;
        }

        /// <summary>Sets the selected item.</summary>
        /// <param name="selectedItem">The item to select.</param>
        protected void SetSelectedItem_(TabStripTab selectedItem)
        {
            // suppress painting
            this.SuspendLayout();
            // set the selection state to false
            foreach(TabStripTab current in this.m_pTabStrip.Items)
                if(current != null)
                    current.Checked = (current == selectedItem);
            // resume painting
            this.ResumeLayout();
            // set new selection and inform about changing selection
            if(this.m_pCurrentSelection != selectedItem)
            {            
                // Changing is raised before the field is updated, so handlers can still read the
                // old SelectedTab.
                this.raise_SelectedTabChanging();
                this.m_pCurrentSelection = selectedItem;
                // selecting null means none tabs exist
                if(selectedItem != null)
                {
                    this.m_pTabStrip.PerformLayout();
                    TabStripTab pSelection = this.m_pCurrentSelection;
                    // An undocked tab uses m_pUndockedControl.
                    TabControlTarget pControl = (pSelection.Control != null)?pSelection.Control:this.m_pUndockedControl;
                    if(pControl != null)
                    {
                        pControl.BringToFront();
                        pControl.Select();
                        // The panel is shown and activated before the others are hidden, so the
                        // area is never left blank.
                        pControl.Active = true;
                        pControl.Visible = true;
                    }
                }
                foreach(TabStripTab current in this.m_pTabStrip.Items)
                {
                    if(current != this.m_pCurrentSelection)
                    {
                        // Unselected undocked tabs also hide m_pUndockedControl, which is the
                        // panel that may be shown elsewhere.
                        TabControlTarget pControl = (current.Control != null)?current.Control:this.m_pUndockedControl;
                        if(pControl != null)
                        {
                            pControl.Active = false;
                            pControl.Visible = false;
                        }
                    }
                }
                this.raise_SelectedTabChanged();
            }
        }

        /// <summary>Sets the selected item.</summary>
        /// <param name="index">Index of the item to select.</param>
        protected void SetSelectedIndex_(int index)
        {
            // Out-of-range indexes are silently ignored.
            if(index > -1 && index < this.m_pTabStrip.Items.Count)
            {
                TabStripTab pTab = (TabStripTab) this.m_pTabStrip.Items[index];
                if(pTab != null)
                {
                    this.SetSelectedItem_(pTab);
                }
            }
        }

        /// <summary>Called when a tab should be closed via want close.</summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        protected void OnCloseTab_(object sender, System.EventArgs e)
        {
            TabControlTarget pControl = sender as TabControlTarget;
            if(pControl != null)
            {
                this.CloseTab(pControl);
            }
        }

        /// <summary>Called when a tab should be activated.</summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The event arguments.</param>
        protected void OnActivateTab_(object sender, System.EventArgs e)
        {
            TabControlTarget pControl = sender as TabControlTarget;
            if(pControl != null)
            {
                foreach(TabStripTab current in this.m_pTabStrip.Items)
                    if(current.Control == pControl)
                    {
                        // This runs through SetSelectedItem_, so activating the tab that is
                        // already selected raises no events.
                        this.SetSelectedItem_(current);
                    }
            }
        }

        /// <summary>Attaches the event handlers.</summary>
        /// <param name="pControl">Tab item which receives the handlers.</param>
        protected void AttachEventHandlers_(TabStripTab pControl)
        {
            // Tab item handlers are attached always, and panel handlers only when the panel
            // exists. DetachEventHandlers_ must mirror this exactly.
            pControl.Close += new TabStripHandler(this.CloseTab_);
            pControl.Select += new TabStripHandler(this.SelectTab_);
            pControl.ToolTip += new ToolTipHandler(this.OnToolTip_);
            if(pControl.Control != null)
            {
                pControl.Control.CloseTab += new System.EventHandler(this.OnCloseTab_);
                pControl.Control.ActivateTab += new System.EventHandler(this.OnActivateTab_);
            }
        }

        /// <summary>Detaches the event handlers.</summary>
        /// <param name="pControl">Tab item which receives the handlers.</param>
        protected void DetachEventHandlers_(TabStripTab pControl)
        {
            // Removing a new delegate works because delegates to the same method and target
            // compare equal.
            pControl.Close -= new TabStripHandler(this.CloseTab_);
            pControl.Select -= new TabStripHandler(this.SelectTab_);
            pControl.ToolTip -= new ToolTipHandler(this.OnToolTip_);
            if(pControl.Control != null)
            {
                pControl.Control.CloseTab -= new System.EventHandler(this.OnCloseTab_);
                pControl.Control.ActivateTab -= new System.EventHandler(this.OnActivateTab_);
            }
        }
    }
}
