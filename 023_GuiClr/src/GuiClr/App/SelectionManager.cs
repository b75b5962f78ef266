/*
 * Tracks what is selected: a client flag, a device address kept in native memory, and the
 * ChildPanel tied to the selection. Each public select method first clears the previous state
 * through Clear_, then moves the Selected flag and a Destroyed subscription from the old panel to
 * the new one through SelectChildPanel_, and then raises SelectionChanged.
 * SelectedChildPanelChanged fires from SelectChildPanel_ only when the panel actually changes.
 * When a selected panel is destroyed, the reference is dropped without any event. Subclasses
 * supply the panel lookups used when no panel is given.
 */
using System;

using CmnSys;
using GuiClr.Base.Controls;

namespace GuiClr.App
{
    public partial class SelectionManager : IDisposable
    {
        #region NativeImpl

        /// <summary>
        /// Native storage for the selection; SelectDevice and SelectedDevice cast this same pointer
        /// to DeviceAddress*, so the native object must begin with the selected device address.
        /// </summary>
        private unsafe SelectionManagerNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImpl.GetRef();
            }
        }

        /// <summary>
        /// The holder is created along with the instance and is disposed only on the disposing path
        /// of Dispose(bool).
        /// </summary>
        private unsafe readonly Owl.NativeImplHolder m_pNativeImpl             = new Owl.NativeImplHolder(SelectionManagerNativeImpl.Create(), false);
        
        #endregion

        #region m_bClientSelected

        /// <summary>
        /// Set by SelectClient; calling SelectClient again while it is true does nothing.
        /// </summary>
        private bool m_bClientSelected;

        #endregion

        #region m_pSelectedChildPanel

        /// <summary>
        /// The panel tied to the selection; SelectChildPanel_ hooks its Destroyed event to
        /// OnSelectedPanelDestroyed_ while it is held.
        /// </summary>
        private ChildPanel m_pSelectedChildPanel;

        #endregion
        
        #region SelectionChanged

        /// \brief Raises when selection has changed.
        public event VoidHandler SelectionChanged;
        #endregion
        
        #region SelectedChildPanelChanged

        /// \brief Raises when selected panel has changed.
        public event ChildPanelHandler SelectedChildPanelChanged;
        #endregion

        #region -Construct_()

        /// <summary>
        /// Nothing to prepare, because the native holder is built by its field initializer.
        /// </summary>
        private void Construct_()
        {
        }
        #endregion
        
        #region ~SelectionManager() // destructor

        /// \brief Destructs instance of the class.
        private void Destruct_()
        {
            // Only the Destroyed subscription is released; the panel keeps its Selected flag.
            if (m_pSelectedChildPanel != null)
            {
                m_pSelectedChildPanel.Destroyed    -= OnSelectedPanelDestroyed_;
            }
        }
        #endregion

        #region +Clear() [M]
        public void Clear()
        {
            // An empty selection makes Clear a no-op, so SelectionChanged fires only for a real
            // change; otherwise SelectChildPanel_(null) may first raise SelectedChildPanelChanged
            // with null.
            if (IsEmpty_ == false)
            {
                Clear_();
                SelectChildPanel_(null);
                if (SelectionChanged != null)
                {
                    SelectionChanged();
                }
            }
        }
        #endregion
        
        #region +ClearSelectedChildPanel()
        
        /// <summary>
        /// Clears selected panel.
        /// </summary>
        public void ClearSelectedChildPanel()
        {
            // Clears the panel's Selected flag, unhooks Destroyed and drops the reference,
            // without raising any events.
            if (m_pSelectedChildPanel != null)
            {
                m_pSelectedChildPanel.Selected    = false;
                m_pSelectedChildPanel.Destroyed    -= OnSelectedPanelDestroyed_;
            }
            m_pSelectedChildPanel = null;
        }
        
        #endregion
        
        #region +SelectClient() [M]
        public void SelectClient()
        {
            if (m_bClientSelected == false)
            {
                // Clear_ runs before the flag is set, so its reset cannot undo the client
                // selection.
                Clear_();
                m_bClientSelected    = true;
                SelectChildPanel_(null);
                if (SelectionChanged != null)
                {
                    SelectionChanged();
                }
            }
        }
        #endregion
        
        #region +SelectDevice(..) [M]

        /// <summary>
        /// Selects device.
        /// </summary>
        public unsafe void SelectDevice(DeviceAddress* device, ChildPanel pPanel)
        {
            // The native object is read as the currently selected device. The selection is redone
            // when the device differs, or when a specific panel other than the current one is
            // given. The same device with a null panel, or with the current panel, changes nothing
            // and raises no event.
            SelectionManagerNativeImpl* pSelectedDevice     = m_pNativeImpl.GetRef(); 
            if (Module1.DeviceAddressEquals(device, (DeviceAddress*)pSelectedDevice) == false || (pPanel != null && m_pSelectedChildPanel != pPanel))
            {
                Clear_();
                // The address is written after Clear_, so whatever Clear_ resets does not undo it.
                Module1.DeviceAddressAssign((DeviceAddress*)m_pNativeImpl.GetRef(), device); 
                if (pPanel == null)
                {
                    // Without an explicit panel, the subclass lookup decides; the base lookup
                    // returns null, which leaves no panel selected.
                    pPanel    = FindFirstDevicePanel_();
                }
                SelectChildPanel_(pPanel);
                if (SelectionChanged != null)
                {
                    SelectionChanged();
                }
            }
        }
        #endregion
        
        #region +IsEmpty : get

        public bool IsEmpty
        {
            get
            {
                return IsEmpty_;
            }
        }
        #endregion

        #region +IsClientSelected : get

        public bool IsClientSelected
        {
            get
            {
                return m_bClientSelected;
            }
        }
        #endregion
        
        #region +SelectedDevice : get

        /// \brief Gets device.
        public unsafe DeviceAddress* SelectedDevice
        {
            get
            {
                // The pointer refers to memory owned by m_pNativeImpl; its content changes on the
                // next SelectDevice, and it is valid only while the holder is not disposed.
                return (DeviceAddress*)m_pNativeImpl.GetRef();
            }
        }
        #endregion
        
        #region +SelectedChildPanel : get

        /// \brief Gets device panel.
        public ChildPanel SelectedChildPanel
        {
            get
            {
                return m_pSelectedChildPanel;
            }
        }
        #endregion
        
        #region #SelectChildPanel_(..) [M]

        protected void SelectChildPanel_(ChildPanel pPanel)
        {
            ChildPanel pOldSelectedChildPanel     = m_pSelectedChildPanel;
            // Nothing happens when the panel is unchanged. Otherwise the old panel is deselected
            // and unhooked before the new one is marked and hooked, and the field is updated
            // before listeners are notified, so handlers reading SelectedChildPanel see the new
            // value.
            if (pPanel != pOldSelectedChildPanel)
            {
                if (pOldSelectedChildPanel != null)
                {
                    pOldSelectedChildPanel.Selected    = false;
                    m_pSelectedChildPanel.Destroyed    -= OnSelectedPanelDestroyed_;
                }
                if (pPanel != null)
                {
                    pPanel.Selected    = true;
                    // Hooking Destroyed lets the manager drop its reference when this panel goes
                    // away.
                    pPanel.Destroyed   += OnSelectedPanelDestroyed_;
                }
                m_pSelectedChildPanel  = pPanel;
                if (SelectedChildPanelChanged != null)
                {
                    SelectedChildPanelChanged(pPanel);
                }
            }
        }
        #endregion
        
        #region #FindFirstDevicePanel_() : virtual | M

        /// \brief Finds first device panel.
        protected virtual ChildPanel FindFirstDevicePanel_()
        {
            // The base returns null; subclasses override this to search their panels.
            return null;
        }
        #endregion
        
        #region #FindFirstMapPanel_() : virtual | M

        /// \brief Finds first map panel.
        protected virtual ChildPanel FindFirstMapPanel_()
        {
            // The base returns null; subclasses override this to find a map panel.
            return null;
        }
        #endregion
        
        #region #FindFirstWebLinkPanel_() : virtual | M

        /// \brief Finds first web link panel.
        protected virtual ChildPanel FindFirstWebLinkPanel_()
        {
            // The base returns null; subclasses override this to find a web link panel.
            return null;
        }
        #endregion
        
        #region -OnSelectedPanelDestroyed_(..)

        private void OnSelectedPanelDestroyed_()
        {
            // Only the reference is cleared; no event is raised and Selected is not touched.
            if (m_pSelectedChildPanel != null)
            {
                m_pSelectedChildPanel    = null;
            }
        }
        #endregion

        #region +Dispose() : virtual

        /// <summary>
        /// Releases the resources used by object and its children.
        /// </summary>
        /// <param name="disposing">A value indicating whether to release managed objects.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Destruct_ runs first, and the finally releases the native holder even if it
                    // throws; on the finalizer path, Destruct_ runs but the holder is not
                    // disposed.
                    Destruct_();
                }
                finally
                {
                    m_pNativeImpl.Dispose( );
                }
            }
            else
            {
                Destruct_();
            }
        }
        #endregion

        #region +Dispose() : virtual

        /// <summary>
        /// Release the resources used by object.
        /// </summary>
        public void Dispose()
        {
            // After an explicit dispose, finalization is suppressed so Dispose(false) does not run
            // a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
