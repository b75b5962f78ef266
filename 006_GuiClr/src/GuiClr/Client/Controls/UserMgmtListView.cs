/*
 * A details-style list view for user management that listens to the view controller's
 * UserDbChanged and exposes its own UsersChanged and GroupsChanged events. The constructor stores
 * the controller before Construct_ because Construct_ subscribes through it; a null controller
 * skips both subscribe and unsubscribe. Destruct_, reached from both disposal paths, undoes that
 * subscription before the base is disposed.
 */
namespace GuiClr.Client.Controls
{
    using boost;
    using GuiClr;
    using GuiClr.Base.Controls;
    using GuiClr.Client.ViewControls;
    using std;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal partial class UserMgmtListView : LockedListView
    {
        private UserMgmtDBUserChangeHandler m_usersChanged;
        private UserMgmtDBGroupChangeHandler m_groupsChanged;
        private UserMgmtVC m_pUserMgmtVC;

        public UserMgmtListView(UserMgmtVC pUserMgmtVC) : base()
        {
            this.m_pUserMgmtVC = pUserMgmtVC;
            bool constructed = false;
            try
            {
                this.Construct_();
                constructed = true;
            }
            finally
            {
                // A throwing Construct_ leaves constructed false, so the base is disposed before
                // the exception propagates.
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void Destructor_()
        {
            this.Destruct_();
        }

        private void Finalizer_()
        {
            this.Destruct_();
        }

        public event UserMgmtDBUserChangeHandler UsersChanged
        {
            // Synchronized on an instance accessor locks this, so concurrent add and remove calls
            // don't lose a handler; Combine with a null field returns just the new handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_usersChanged = (UserMgmtDBUserChangeHandler)Delegate.Combine(this.m_usersChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Removing the last handler leaves the field null.
                this.m_usersChanged = (UserMgmtDBUserChangeHandler)Delegate.Remove(this.m_usersChanged, value);
            }
        }

        public event UserMgmtDBGroupChangeHandler GroupsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_groupsChanged = (UserMgmtDBGroupChangeHandler)Delegate.Combine(this.m_groupsChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_groupsChanged = (UserMgmtDBGroupChangeHandler)Delegate.Remove(this.m_groupsChanged, value);
            }
        }

        private void Construct_()
        {
            if (this.m_pUserMgmtVC != null)
            {
                this.m_pUserMgmtVC.UserDbChanged += new VoidHandler(this.OnUserDbChanged_);
            }
            // Details view with full-row, single selection, fixed headers, and a selection that
            // stays visible when focus leaves.
            base.View = View.Details;
            base.FullRowSelect = true;
            base.MultiSelect = false;
            base.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            base.HideSelection = false;

        }

        private void Destruct_()
        {
            if (this.m_pUserMgmtVC != null)
            {
                // A fresh delegate over the same target and method matches the one added in
                // Construct_, so this removal works.
                this.m_pUserMgmtVC.UserDbChanged -= new VoidHandler(this.OnUserDbChanged_);
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool b)
        {
            if (b)
            {
                try
                {
                    this.Destructor_();
                }
                finally
                {
                    // In a finally so base disposal happens even when unhooking fails.
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    this.Finalizer_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
