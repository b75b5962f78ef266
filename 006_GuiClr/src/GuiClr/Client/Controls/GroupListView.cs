/*
 * A user-management list view for groups that stays subscribed to its own GroupsChanged event
 * until disposal. The constructor sets the filter to all before Construct_ runs, and a failing
 * Construct_ disposes the base. Both disposal paths run Destruct_ to unhook OnGroupDBChanged_,
 * with base disposal in a finally so it runs even if unhooking throws.
 */
namespace GuiClr.Client.Controls
{
    using boost;
    using GuiClr;
    using GuiClr.Client.Controls;
    using GuiClr.Client.ViewControls;
    using std;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal partial class GroupListView : UserMgmtListView
    {
        /// <summary>
        /// Read through ItemFilterType; only the constructor assigns it here.
        /// </summary>
        private GroupListViewItemType_t m_filterType;

        public GroupListView(UserMgmtVC pUserMgmtVC) : base(pUserMgmtVC)
        {
            this.m_filterType = GroupListViewItemType_t.all;
            bool constructed = false;
            try
            {
                this.Construct_();
                constructed = true;
            }
            finally
            {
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

        public GroupListViewItemType_t ItemFilterType
        {
            get
            {
                return this.m_filterType;
            }
        }

        private unsafe void Destruct_()
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added earlier.
            this.GroupsChanged -= new UserMgmtDBGroupChangeHandler(this.OnGroupDBChanged_);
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
