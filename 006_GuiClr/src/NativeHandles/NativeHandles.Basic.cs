/*
 * Holds the native pointer behind the schedule selector, plus a base view control that tracks
 * setup-page state and pending commit or revert flags. It also holds the Windows Forms parts used
 * to pick a schedule. ScheduleVC raises SchedulesChanged, and ScheduleSelector subscribes to it
 * when its ViewControl is set, lays out a MappedValueComboBox beside an edit button, and
 * unsubscribes in Destruct_. MappedValueComboBox keeps its own m_items list and calls RebuildList_
 * after each change, while SuppressUpdates wraps a batch of changes in BeginUpdate/EndUpdate.
 * Dispose methods chain their releases through nested finally blocks, so later steps still run
 * after an earlier one throws.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GuiClr.Base.Helpers;

namespace NativeHandles
{

    internal partial class ScheduleSelectorNativeHolder : System.IDisposable
    {
        private unsafe GuiClr.Client.ScheduleMgmt.ScheduleSelectorNativeImpl* pNative;
        private unsafe IAutoNativePtrDeleter* m_pDeleter;

        /// <summary>
        /// Frees the held native object and its deleter once; later calls find nothing to free.
        /// </summary>
        private unsafe void Clear()
        {
            Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
        }

        public unsafe GuiClr.Client.ScheduleMgmt.ScheduleSelectorNativeImpl* GetRef()
        {
            return pNative;
        }

        /// <summary>
        /// Frees the native object on both the explicit and the finalizer path, because the
        /// disposing flag is ignored.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            Clear();
        }

        public void Dispose()
        {
            Dispose( true );
            // After an explicit Dispose the finalizer is suppressed, so Clear is reached from one
            // path only.
            System.GC.SuppressFinalize( this );
        }

        ~ScheduleSelectorNativeHolder()
        {
            Dispose( false );
        }
    }
}

namespace GuiClr.Client.ViewControls
{
    /// <summary>
    /// Base view control that caches the last page state and the pending flags; subclasses feed it
    /// through PageStateChangedCb_ and RevertDoneCb_.
    /// </summary>
    public abstract class SetupViewControlBase4 : NativeHandles.ModelViewControlBase, ISetupVC
    {
        private CmnClient.SetupPageState_t m_setupPageState;
        private bool m_isPendingCommit;
        private bool m_isPendingRevert;
        private uint m_savingId;

        public virtual CmnClient.SetupPageState_t GetSetupPageState()
        {
            return m_setupPageState;
        }

        public virtual bool IsPendingCommit()
        {
            return m_isPendingCommit;
        }

        public virtual bool IsPendingRevert()
        {
            return m_isPendingRevert;
        }

        public virtual event VoidHandler Edited;

        /// <summary>
        /// Copies the delegate to a local first, so an unsubscribe between the null check and the
        /// call cannot turn the call into a null invoke.
        /// </summary>
        protected virtual void raise_Edited()
        {
            VoidHandler handler = Edited;
            if( handler != null )
                handler();
        }

        public virtual event SetupPageStateHandler PageStateChanged;

        protected virtual void raise_PageStateChanged( object sender, CmnClient.SetupPageState_t setupPageState )
        {
            SetupPageStateHandler handler = PageStateChanged;
            if( handler != null )
                handler( sender, setupPageState );
        }

        public virtual event ResultIdHandler CommitDone;

        /// <summary>
        /// Stores the state before raising PageStateChanged, so handlers that call
        /// GetSetupPageState see the new value.
        /// </summary>
        protected void PageStateChangedCb_( CmnClient.SetupPageState_t setupPageState )
        {
            m_setupPageState = setupPageState;
            raise_PageStateChanged( this, setupPageState );
        }

        /// <summary>
        /// Clears the pending-revert flag only for the revert that matches m_savingId. For example,
        /// with m_savingId 5, a callback with 4 leaves the flag set and one with 5 clears it.
        /// </summary>
        protected void RevertDoneCb_( uint revertId )
        {
            if( revertId == m_savingId )
                m_isPendingRevert = false;
        }

        /// <summary>
        /// Starts with a default page state, nothing pending, and saving id 0.
        /// </summary>
        public SetupViewControlBase4()
        {
            m_setupPageState = default( CmnClient.SetupPageState_t );
            m_isPendingCommit = false;
            m_isPendingRevert = false;
            m_savingId = 0u;
        }
    }

    public abstract class SetupViewControl2 : SetupViewControlBase4
    {
        public SetupViewControl2()
        {
        }
    }
}

namespace GuiClr.Client.ScheduleMgmt
{
    public partial class ScheduleVC : GuiClr.Client.ViewControls.SetupViewControl2
    {
        public ScheduleVC()
        {
        }

        public event VoidHandler SchedulesChanged;

        protected void raise_SchedulesChanged()
        {
            VoidHandler handler = SchedulesChanged;
            if( handler != null )
                handler();
        }

        private void Finalize_()
        {
            Dispose();
        }

        /// <summary>
        /// When disposing, it only forwards to the base. The finalizer path runs Finalize_ first
        /// and still calls base.Dispose(false) if that throws.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                base.Dispose( true );
            else
                try
                {
                    Finalize_();
                }
                finally
                {
                    base.Dispose( false );
                }
        }
    }
}

namespace GuiClr.ControlTemplates
{
    internal partial class MappedValueComboBox : ComboBox
    {
        protected readonly List<MappedValueItem> m_items;
        private bool m_bSuppressUpdates;

        /// <summary>
        /// Reads and writes through the current selection. With SelectedIndex at -1 or a
        /// non-MappedValueItem entry, the getter returns an empty string and the setter does
        /// nothing.
        /// </summary>
        public string SelectedMappedValueString
        {
            get
            {
                int index = SelectedIndex;
                if( index >= 0 && index < Items.Count )
                {
                    MappedValueItem item = Items[index] as MappedValueItem;
                    if( item != null )
                        return item.ToString();
                }
                return "";
            }
            set
            {
                int index = SelectedIndex;
                if( index >= 0 && index < Items.Count )
                {
                    MappedValueItem item = Items[index] as MappedValueItem;
                    if( item != null )
                    {
                        item.SetString( value );
                        // The list is rebuilt after the item's string changes, the same as every
                        // other mutator in this class.
                        RebuildList_();
                    }
                }
            }
        }

        public bool SuppressUpdates
        {
            get
            {
                return m_bSuppressUpdates;
            }
            set
            {
                // Acting only on a real change keeps BeginUpdate and EndUpdate paired; setting
                // true twice does not nest two BeginUpdate calls.
                if( m_bSuppressUpdates != value )
                {
                    m_bSuppressUpdates = value;
                    if( value )
                        BeginUpdate();
                    else
                    {
                        // After EndUpdate the list is rebuilt once.
                        EndUpdate();
                        RebuildList_();
                    }
                }
            }
        }

        /// <summary>
        /// Disposes every non-null item and empties m_items; Dispose runs this on both paths.
        /// </summary>
        private void Destruct_()
        {
            foreach( MappedValueItem item in m_items )
            {
                if( item != null )
                    ( (System.IDisposable)item ).Dispose();
            }
            m_items.Clear();
        }

        private unsafe bool Equals_( Eagle.Uuid* first, Eagle.Uuid* second )
        {
            return global::Module1.anol( first, second );
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose( true );
                }
            else
                try
                {
                    Destruct_();
                }
                finally
                {
                    base.Dispose( false );
                }
        }

        public MappedValueComboBox()
        {
            m_items = new List<MappedValueItem>();
            m_bSuppressUpdates = false;
            Construct_();
        }

        public unsafe void AddMappedValue( string text, Eagle.Uuid* value )
        {
            m_items.Add( new MappedValueItem( text, value ) );
            RebuildList_();
        }

        public void Sort()
        {
            // Orders m_items with the items' default comparer, then rebuilds; List.Sort throws
            // InvalidOperationException if the items cannot be compared.
            m_items.Sort();
            RebuildList_();
        }

        private void Construct_()
        {
            // DropDownList limits the user to the listed entries; no free text can be typed.
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public void Clear()
        {
            m_items.Clear();
            RebuildList_();
        }
    }
}

namespace GuiClr.Client.ScheduleMgmt
{
    internal partial class ScheduleSelector : UserControl
    {
        private readonly GuiClr.ControlTemplates.MappedValueComboBox m_scheduleComboBox;
        private readonly Button m_editButton;
        private ToolTip m_pEditButtonToolTip;
        private ScheduleVC m_pVC;
        private readonly NativeHandles.ScheduleSelectorNativeWrapper m_pNativeImplScheduleSelector;

        /// <summary>
        /// Detaches from the view control only if one was set. It nulls the tool tip, so a second
        /// call does not dispose it again.
        /// </summary>
        private void Destruct_()
        {
            if( m_pVC != null )
                m_pVC.SchedulesChanged -= OnSchedulesChanged_;
            if( m_pEditButtonToolTip != null )
                m_pEditButtonToolTip.Dispose();
            m_pEditButtonToolTip = null;
        }

        private void Finalize_()
        {
            Dispose();
        }

        public ScheduleVC ViewControl
        {
            // Subscribes and then calls OnSchedulesChanged_ once, so the handler runs for the
            // state already present instead of waiting for the first event.
            set
            {
                m_pVC = value;
                m_pVC.SchedulesChanged += OnSchedulesChanged_;
                OnSchedulesChanged_();
            }
        }

        public event VoidHandler ScheduleChanged;

        protected void raise_ScheduleChanged()
        {
            VoidHandler handler = ScheduleChanged;
            if( handler != null )
                handler();
        }

        protected override void OnSizeChanged( EventArgs e )
        {
            base.OnSizeChanged( e );
            DoLayout_();
        }

        /// <summary>
        /// Pins the edit button to the top right corner and stretches the combo box up to the
        /// button's left edge minus s_controlBuffer. For example, a 200-wide client area and a
        /// 30-wide button put the button at x 170.
        /// </summary>
        private void DoLayout_()
        {
            System.Drawing.Size clientSize = ClientSize;
            GuiClr.Layout.Position( m_editButton, clientSize.Width - m_editButton.Width, 0 );
            GuiClr.Layout.Stretch( m_scheduleComboBox, m_editButton.Left - GuiClr.Layout.s_controlBuffer, m_scheduleComboBox.Height );
        }

        private unsafe ScheduleSelectorNativeImpl* NativeImpl
        {
            get
            {
                return m_pNativeImplScheduleSelector.GetRef();
            }
        }

        /// <summary>
        /// When disposing, it runs Destruct_, base, the native wrapper, the edit button and the
        /// combo box in that order, each in a finally. The finalizer path runs Finalize_ and then
        /// base.Dispose(false).
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose( true );
                    }
                    finally
                    {
                        try
                        {
                            m_pNativeImplScheduleSelector.Dispose();
                        }
                        finally
                        {
                            try
                            {
                                m_editButton.Dispose();
                            }
                            finally
                            {
                                m_scheduleComboBox.Dispose();
                            }
                        }
                    }
                }
            else
                try
                {
                    Finalize_();
                }
                finally
                {
                    base.Dispose( false );
                }
        }
    }
}
