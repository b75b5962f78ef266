/*
 * Backs the site editor tree, where the user rearranges sites and devices in a TreeView, and owns
 * the native site-editor implementation through SiteEditorTreeNativeOwner. That owner behaves like
 * the physical-view one and frees its pointer and deleter once, through ReleaseOwned. Each move
 * command looks at the selected node, finds a target node and a MoveType_t (before, after or
 * inside), and hands both to MoveNode_; a command with no selection or no target does nothing.
 * Only site group nodes can have their labels edited. Disposal runs base disposal first and then
 * frees the native owner, even if the base step throws.
 */
using System;
using System.Windows.Forms;
using Eagle;
using GuiClr.App;

namespace Owl
{
internal partial class SiteEditorTreeNativeOwner : IDisposable
{
    public unsafe GuiClr.DeviceTree.SiteEditorTreeNativeImpl * GetRef()
    {
        // A raw pointer with no ownership transfer; it must not be used after Clear has run.
        return pNative;
    }
    
    protected virtual void Dispose(bool disposing)
    {
        // Both paths call Clear, because the only resource is native memory and freeing it is the
        // same work on either path.
        if (disposing) {
            Clear();
        }
        else {
            Clear();
        }
    }
    
    public void Dispose()
    {
        // call the function above
        this.Dispose(true);
        
        // The GC no longer needs to call finalize for this object
        GC.SuppressFinalize( this );
    }

    ~SiteEditorTreeNativeOwner()
    {
        this.Dispose(false);
    }

    private unsafe GuiClr.DeviceTree.SiteEditorTreeNativeImpl * pNative;
    private unsafe IAutoNativePtrDeleter * m_pDeleter;

    /// <summary>
    /// Frees the held native object and its deleter once; later calls find nothing to free.
    /// </summary>
    private unsafe void Clear()
    {
        Module1.ReleaseOwned(ref pNative, ref m_pDeleter);
    }
}
}

namespace GuiClr.DeviceTree
{
public partial class SiteEditorTree : DeviceTree
{
    private void Finalize_()
    {
        this.Dispose();
    }
    
// EVENTS
    public event SiteObjectHandler SiteObjectChanged;

// PUBLIC FUNCTIONS
    public void RemoveSelectedObject()
    {
        // Passes the current selection to RemoveNode_ with true, then calls the base Select.
        RemoveNode_(m_pTreeView.SelectedNode, true);
        base.Select();
    }

    public void MoveSelectedUp_()
    {
        TreeNode node = m_pTreeView.SelectedNode;
        if ( node == null ) {
            return;
        }

        TreeNode previousNode = null;
        MoveType_t moveType = default;
        // The target may be a deeper node than the visible sibling, as GetPreviousNode_ explains.
        GetPreviousNode_( node, ref previousNode, ref moveType );
        if ( previousNode == null ) {
            return;
        }

        MoveNode_( node, previousNode, moveType );
    }

    public void MoveSelectedDown_()
    {
        TreeNode node = m_pTreeView.SelectedNode;
        if ( node == null ) {
            return;
        }

        TreeNode nextNode = null;
        MoveType_t moveType = default;
        // GetNextNode_ may return the parent or a first child instead of the sibling.
        GetNextNode_( node, ref nextNode, ref moveType );
        if ( nextNode == null ) {
            return;
        }

        MoveNode_( node, nextNode, moveType );
    }

    public void MoveSelectedLeft_()
    {
        TreeNode node = m_pTreeView.SelectedNode;
        if ( node == null ) {
            return;
        }

        // A top-level node has no parent, so it cannot move further left.
        TreeNode parent = node.Parent;
        if ( parent == null ) {
            return;
        }

        // move the selected node just after its parent
        MoveNode_( node, parent, MoveType_t.after );
    }

    public void MoveSelectedRight_()
    {
        TreeNode node = m_pTreeView.SelectedNode;
        if ( node == null ) {
            return;
        }

        // previous node
        TreeNode newParent = node.PrevNode;
        // Stays inside if the group found has no children, so the node becomes that group's only
        // child.
        MoveType_t moveType = MoveType_t.inside;
        // Walks back over earlier siblings that are not site groups, looking for the nearest
        // earlier group.
        while ( newParent != null ) {
            if ( newParent is DeviceTreeSiteGroupNode ) {
                break;
            }
            newParent = newParent.PrevNode;
        }
        // For a non-empty group, the node goes after its last child, which places it at the end of
        // that group.
        if (newParent != null && newParent.Nodes.Count > 0) {
            newParent = newParent.Nodes[newParent.Nodes.Count-1];
            moveType = MoveType_t.after;
        }

        // next node
        if ( newParent is null ) {
            newParent = node.NextNode;
            while ( newParent != null ) {
                if ( newParent is DeviceTreeSiteGroupNode ) {
                    break;
                }
                newParent = newParent.NextNode;
            }
            if (newParent != null && newParent.Nodes.Count > 0) {
                // For a later group with children, the node goes before its first child, which
                // places it at the start of that group.
                newParent = newParent.Nodes[0];
                moveType = MoveType_t.before;
            }
        }

        // With no site group on either side, the node stays where it is.
        if ( newParent != null ) {
            MoveNode_( node, newParent, moveType );
        }
    }

// PRIVATE FUNCTION
    private void OnBeforeLabelEdit_(object sender, NodeLabelEditEventArgs e)
    {
        // only allow editing node labels on site group nodes
        if ( !(e.Node is DeviceTreeSiteGroupNode) ) {
            // Cancelling here stops the label editor from opening for device and other non-group
            // nodes.
            e.CancelEdit = true;
        }
    }

    /// <summary>
    /// Walks up pChild's parent chain one level per call; a node counts as its own ancestor, and
    /// the recursion depth equals the node's depth in the tree.
    /// </summary>
    private bool IsAncestor_(TreeNode pParent, TreeNode pChild)
    {
        if ( pParent == pChild ) {
            return true;
        }
        else if ( pChild.Parent != null ) {
            return IsAncestor_( pParent, pChild.Parent );
        }
        return false;
    }

    private void GetPreviousNode_(TreeNode pNode, ref TreeNode pPrevNode, ref MoveType_t moveType)
    {
        // Example: if the previous sibling A is expanded with children A1 and A2, and A2 is
        // collapsed, the target becomes A2 with after, so the node lands just above its old spot
        // on screen.
        pPrevNode = pNode.PrevNode;
        moveType = MoveType_t.before;
        if ( pPrevNode == null ) {
            // For a first child, the target is the parent with before, so the node leaves its
            // group and lands just above it.
            pPrevNode = pNode.Parent;
        }
        else if ( pPrevNode.Nodes.Count > 0 ) {
            // A collapsed previous sibling is skipped over whole: the target stays that sibling
            // with before.
            while ( pPrevNode.IsExpanded )
            {
                moveType = MoveType_t.after;
                pPrevNode = pPrevNode.Nodes[pPrevNode.Nodes.Count-1];
                if ( pPrevNode.Nodes.Count <= 0 ) {
                    break;
                }
            }
        }
    }

    private void GetNextNode_(TreeNode pNode, ref TreeNode pNextNode, ref MoveType_t moveType)
    {
        pNextNode = pNode.NextNode;
        moveType = MoveType_t.after;
        if ( pNextNode == null ) {
            // For a last child, the target is the parent with after, so the node leaves the group
            // and lands just below it.
            pNextNode = pNode.Parent;
        }
        else if ( pNextNode.Nodes.Count > 0 && pNextNode.IsExpanded ) {
            // An expanded next sibling with children gets the node as its new first child; a
            // collapsed one is jumped over whole.
            pNextNode = pNextNode.Nodes[0];
            moveType = MoveType_t.before;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if ( disposing )
        {
            try {
                try {
                    // Base disposal runs before the native owner is freed, and the finally block
                    // makes sure the owner is freed even if base disposal throws.
                    base.Dispose(true);
                }
                finally {
                    // this smart pointer isn't automatically cleaned up because its pointer isn't static
                    m_pSiteNativeImpl.Dispose();
                }
            }
            finally {
            }
        }
        else {
            try {
                // The finalizer path runs Finalize_, which calls the public Dispose, and only then
                // runs base.Dispose(false).
                this.Finalize_();
            }
            finally {
                base.Dispose(false);
            }
        }
    }

// PRIVATE PROPERTIES
    private unsafe SiteEditorTreeNativeImpl * SiteNativeImpl
    { 
        get
        { 
            // Returns the pointer held by the owner, with no ownership transfer.
            return m_pSiteNativeImpl.GetRef();
        }
    }

// PRIVATE MEMBER VARIABLES
    private readonly Owl.SiteEditorTreeNativeOwner m_pSiteNativeImpl; // pointer to native implementation
}
}
