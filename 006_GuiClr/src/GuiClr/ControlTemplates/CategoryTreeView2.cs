/*
 * A tree of values grouped under category nodes, with a root node that can't be collapsed.
 * Checking or unchecking any node raises SelectedMappedValuesChanged after the base handles the
 * change. Both disposal paths end in Finalizer_, the managed one through Destructor_, before the
 * base is disposed.
 */
namespace GuiClr.ControlTemplates
{
    using GuiClr;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    internal partial class CategoryTreeView2 : GuiClr.Base.Controls.TreeView
    {
        private VoidHandler m_selectedMappedValuesChanged;
        private readonly Dictionary<string, TreeNode> m_categoryMap;
        private unsafe TemplateBlockF* m_pNativeImpl;
        private bool m_bCategorySelection;
        private bool m_bExpandCategories;
        private TreeNode m_pRootNode;

        public bool CategorySelection
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bCategorySelection;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                // Turning category selection on unchecks the root when one exists; turning it off
                // changes no checks.
                this.m_bCategorySelection = value;
                if (value)
                {
                    TreeNode rootNode = this.m_pRootNode;
                    if (rootNode != null)
                    {
                        base.SetChecked(rootNode, false);
                    }
                }
            }
        }

        public bool ExpandCategories
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bExpandCategories;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bExpandCategories = value;
            }
        }

        public event VoidHandler SelectedMappedValuesChanged
        {
            // Synchronized accessors lock this while combining or removing handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_selectedMappedValuesChanged = (VoidHandler)Delegate.Combine(this.m_selectedMappedValuesChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_selectedMappedValuesChanged = (VoidHandler)Delegate.Remove(this.m_selectedMappedValuesChanged, value);
            }
        }

        protected void raise_SelectedMappedValuesChanged()
        {
            // Copying to a local first means a handler removed after the null check cannot leave a
            // null delegate to call.
            VoidHandler handler = this.m_selectedMappedValuesChanged;
            if (handler != null)
            {
                handler();
            }
        }

        protected override void OnNodeCheckedChanged_(TreeNode pNode)
        {
            // Listeners are notified only after the base has handled the change.
            base.OnNodeCheckedChanged_(pNode);
            this.raise_SelectedMappedValuesChanged();
        }

        protected override void OnBeforeCollapse(TreeViewCancelEventArgs e)
        {
            base.OnBeforeCollapse(e);
            // Cancelling here keeps the root node expanded; other nodes collapse normally.
            if (this.m_pRootNode != null && e.Node == this.m_pRootNode)
            {
                e.Cancel = true;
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

        private void Destructor_()
        {
            // The disposing path runs the same cleanup as the finalizer path.
            this.Finalizer_();
        }

        public void AddMappedValue(string pLabel, string pCategory, uint value)
        {
            // Wraps the label in a new node and hands it to the node overload with the same
            // category and value.
            TreeNode node = new TreeNode(pLabel);
            this.AddMappedValue(node, pCategory, value);
        }
    }
}
