/*
 * Draws its own checkbox glyphs into a state image list and keeps each node's check state only in
 * its StateImageIndex: six indices cover unchecked, checked and mixed, each in an enabled and a
 * disabled form, and -1 means the node has no box. A left click on a node's box, icon or label
 * selects it through SelectNode and, when editable, toggles it through SetNodeCheck_. That toggle
 * either clears every other checked node (single-check mode) or pushes the state down to children
 * and rolls it up to parents (hierarchical mode). Selections not made through SelectNode are
 * cancelled in OnBeforeSelect for expand, collapse and unknown actions. A small WebBrowser
 * subclass only routes Dispose through empty hooks.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Drawing2D;
using GuiClr.Base.Helpers;
namespace GuiClr.Base.Controls
{
    /// <summary>
    /// Because check state lives only in StateImageIndex, any code that writes that index directly
    /// also changes what IsChecked reports and what parents roll up to.
    /// </summary>
    public class TreeView : DoubleBufferTreeView
    {
        /// <summary>
        /// UserCheckingNode and UserCheckedNode fire only around toggles made by a mouse click,
        /// since CheckNode calls SetNodeCheck_ with notification off; NodeCheckedChanged fires for
        /// changes made through SetChecked and parent roll-up.
        /// </summary>
        public event TreeNodeHandler UserCheckingNode = null;
        public event TreeNodeHandler UserCheckedNode = null;
        public event TreeNodeHandler NodeCheckedChanged = null;
        /// <summary>
        /// Both carry the drag arguments, a target node and whether the drop lands after that node
        /// rather than before it.
        /// </summary>
        public event DropHandler ObjectDragged = null;
        public event DropHandler ObjectDropped = null;

        /// <summary>
        /// Values double as indices into m_checkImageList, so their order must match the order of
        /// the AddCheckBoxStateImage_ calls in Construct_; each disabled form is its enabled form
        /// plus 3.
        /// </summary>
        private enum TreeNodeImages
        {
            UNCHECKED = 0,
            CHECKED = 1,
            MIXED = 2,
            DISABLED_UNCHECKED = 3,
            DISABLED_CHECKED = 4,
            DISABLED_MIXED = 5
        }

        #region Construction
        /// <summary>
        /// When disposing explicitly, the image list is disposed last in nested finally blocks, so
        /// it still runs if Destruct_ or the base dispose throws; on the finalizer path only
        /// Destruct_ and the base dispose run.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try { Destruct_(); }
                finally
                {
                    try { base.Dispose(bDisposing); }
                    finally { m_checkImageList.Dispose(); }
                }
            }
            else
            {
                try { Destruct_(); }
                finally { base.Dispose(bDisposing); }
            }
        }
        /// <summary>
        /// Each AddCheckBoxStateImage_ call appends one image, so the six calls fill indices 0 to 5
        /// in TreeNodeImages order before the list is handed to StateImageList.
        /// </summary>
        private void Construct_()
        {
            HideSelection = false;
            FullRowSelect = false;
            LabelEdit = false;
            m_checkImageList.ColorDepth = ColorDepth.Depth32Bit;
            AddCheckBoxStateImage_(CheckBoxState.UncheckedNormal);
            AddCheckBoxStateImage_(CheckBoxState.CheckedNormal);
            AddCheckBoxStateImage_(CheckBoxState.MixedNormal);
            AddCheckBoxStateImage_(CheckBoxState.UncheckedDisabled);
            AddCheckBoxStateImage_(CheckBoxState.CheckedDisabled);
            AddCheckBoxStateImage_(CheckBoxState.MixedDisabled);
            StateImageList = m_checkImageList;
        }
        private void Destruct_()
        { }
        #endregion
        #region Methods
        #region Control Interface
        /// <summary>
        /// Keeps a node's disabled look while changing its checked flag: a node at
        /// DISABLED_UNCHECKED (3) set to true becomes DISABLED_CHECKED (4), and with CheckEditable
        /// false even an enabled node gets 4. A node with no box (-1) gets one this way. Null nodes
        /// are ignored.
        /// </summary>
        public void SetChecked(TreeNode pNode, bool bChecked)
        {
            if (pNode == null) { return; }
            bool bWasChecked = IsChecked(pNode);
            bool bDisabled =
                pNode.StateImageIndex == (int)TreeNodeImages.DISABLED_UNCHECKED ||
                pNode.StateImageIndex == (int)TreeNodeImages.DISABLED_CHECKED ||
                pNode.StateImageIndex == (int)TreeNodeImages.DISABLED_MIXED ||
                !m_bCheckEditable;
            int iCheckState = bChecked ?
                (bDisabled ? (int)TreeNodeImages.DISABLED_CHECKED : (int)TreeNodeImages.CHECKED) :
                (bDisabled ? (int)TreeNodeImages.DISABLED_UNCHECKED : (int)TreeNodeImages.UNCHECKED);
            if (iCheckState != pNode.StateImageIndex)
            {
                pNode.StateImageIndex = iCheckState;
                // Fires only when the checked flag flips; a MIXED node set to false moves to
                // UNCHECKED without an event, because MIXED already counts as unchecked.
                if (bWasChecked != bChecked)
                {
                    OnNodeCheckedChanged_(pNode);
                }
            }
        }
        /// <summary>
        /// MIXED and -1 both count as unchecked; unlike SetChecked there is no null check, so a
        /// null node throws.
        /// </summary>
        public bool IsChecked(TreeNode pNode)
        {
            switch (pNode.StateImageIndex)
            {
                case (int)TreeNodeImages.CHECKED:
                case (int)TreeNodeImages.DISABLED_CHECKED:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// A newly shown box always starts unchecked, in its disabled form when CheckEditable is
        /// false; hiding writes -1, which the click and hierarchy code treat as a node to skip.
        /// </summary>
        public void SetCheckBoxVisible(TreeNode pNode, bool bVisible)
        {
            if (bVisible != IsCheckBoxVisible(pNode))
            {
                if (bVisible)
                {
                    int iCheckState = (int)(m_bCheckEditable ? TreeNodeImages.UNCHECKED : TreeNodeImages.DISABLED_UNCHECKED);
                    pNode.StateImageIndex = iCheckState;
                }
                else
                {
                    pNode.StateImageIndex = -1;
                }
            }
        }
        public bool IsCheckBoxVisible(TreeNode pNode)
        {
            return pNode.StateImageIndex >= 0;
        }
        /// <summary>
        /// While on, a click can only check, never uncheck, it clears every other checked node in
        /// the tree, and hierarchical propagation is skipped.
        /// </summary>
        public bool SingleCheck
        {
            get => m_bSingleCheck;
            set
            {
                if (m_bSingleCheck != value)
                {
                    m_bSingleCheck = value;
                }
            }
        }
        /// <summary>
        /// Only used by SetNodeCheck_, and only while SingleCheck is off.
        /// </summary>
        public bool HierarchicalCheck
        {
            get => m_bHierarchicalCheck;
            set { m_bHierarchicalCheck = value; }
        }
        /// <summary>
        /// Raises m_bAllowSelection just around the SelectedNode assignment so OnBeforeSelect lets
        /// it through. Before the handle exists, m_bAllowFirstSelection also stays set until the
        /// next OnBeforeSelect. For null, AfterSelect is raised by hand with a null node so
        /// listeners also hear about a cleared selection.
        /// </summary>
        public void SelectNode(TreeNode pNode)
        {
            if (pNode != SelectedNode)
            {
                if (pNode != null && !IsHandleCreated) { m_bAllowFirstSelection = true; }
                m_bAllowSelection = true;
                SelectedNode = pNode;
                m_bAllowSelection = false;
                if (pNode == null)
                {
                    OnAfterSelect(new TreeViewEventArgs(pNode));
                }
            }
        }
        /// <summary>
        /// Toggles like a click, so it can also uncheck unless SingleCheck is on, and applies the
        /// single-check and hierarchy rules, but raises no UserChecking or UserChecked events;
        /// nodes with no box are ignored.
        /// </summary>
        public void CheckNode(TreeNode pNode)
        {
            SetNodeCheck_(pNode, false);
        }
        /// <summary>
        /// Walks the whole tree depth first; a disabled checked node becomes DISABLED_UNCHECKED,
        /// while MIXED nodes are left as they are because IsChecked is false for them.
        /// </summary>
        public void UncheckAll()
        {
            UncheckAll_(Nodes);
        }
        #endregion
        #region Behaviour
        /// <summary>
        /// The delegate is copied to a local so an unsubscribe between the null test and the call
        /// cannot leave it null.
        /// </summary>
        protected void raise_UserCheckingNode(System.Windows.Forms.TreeNode value0)
        {
            TreeNodeHandler handler = this.UserCheckingNode;
            if ((handler != null))
            {
                handler(value0);
            }
        }
        protected void raise_UserCheckedNode(System.Windows.Forms.TreeNode value0)
        {
            TreeNodeHandler handler = this.UserCheckedNode;
            if ((handler != null))
            {
                handler(value0);
            }
        }
        protected void raise_NodeCheckedChanged(System.Windows.Forms.TreeNode value0)
        {
            TreeNodeHandler handler = this.NodeCheckedChanged;
            if ((handler != null))
            {
                handler(value0);
            }
        }
        /// <summary>
        /// The field starts false, so by default new and changed nodes get disabled forms. Changing
        /// it recolours the control but does not rewrite existing node indices.
        /// </summary>
        public bool CheckEditable
        {
            get => m_bCheckEditable;
            set
            {
                if (m_bCheckEditable != value)
                {
                    m_bCheckEditable = value;
                    ResetColours_();
                }
            }
        }
        /// <summary>
        /// The enabling branch runs only when CheckEditable is also true, so SetEnabled(node, true)
        /// on a non-editable tree greys the node instead. A node with no box keeps -1 and only has
        /// its colour changed.
        /// </summary>
        public void SetEnabled(TreeNode pNode, bool bEnabled)
        {
            if (m_bCheckEditable && bEnabled)
            {
                switch (pNode.StateImageIndex)
                {
                    case (int)TreeNodeImages.DISABLED_UNCHECKED:
                        pNode.StateImageIndex = (int)TreeNodeImages.UNCHECKED;
                        break;
                    case (int)TreeNodeImages.DISABLED_CHECKED:
                        pNode.StateImageIndex = (int)TreeNodeImages.CHECKED;
                        break;
                    case (int)TreeNodeImages.DISABLED_MIXED:
                        pNode.StateImageIndex = (int)TreeNodeImages.MIXED;
                        break;
                }
                pNode.ForeColor = Color.Empty;
            }
            else
            {
                switch (pNode.StateImageIndex)
                {
                    case (int)TreeNodeImages.UNCHECKED:
                        pNode.StateImageIndex = (int)TreeNodeImages.DISABLED_UNCHECKED;
                        break;
                    case (int)TreeNodeImages.CHECKED:
                        pNode.StateImageIndex = (int)TreeNodeImages.DISABLED_CHECKED;
                        break;
                    case (int)TreeNodeImages.MIXED:
                        pNode.StateImageIndex = (int)TreeNodeImages.DISABLED_MIXED;
                        break;
                }
                Color grayColor = SystemColors.GrayText;
                pNode.ForeColor = grayColor;
            }
        }
        public void SetBold(TreeNode pNode, bool bBold)
        {
            // A null NodeFont makes the node fall back to the control's font.
            pNode.NodeFont = bBold ? ResourceCache.BoldDefaultFont : null;
            pNode.Text = pNode.Text; // force redraw of node
        }
        protected void raise_ObjectDragged(System.Windows.Forms.DragEventArgs value0, System.Windows.Forms.TreeNode value1, bool value2)
        {
            DropHandler handler = this.ObjectDragged;
            if ((handler != null))
            {
                handler(value0, value1, value2);
            }
        }
        protected void raise_ObjectDropped(System.Windows.Forms.DragEventArgs value0, System.Windows.Forms.TreeNode value1, bool value2)
        {
            DropHandler handler = this.ObjectDropped;
            if ((handler != null))
            {
                handler(value0, value1, value2);
            }
        }
        #endregion

        /// <summary>
        /// Only the setter is overridden, and it passes the value straight to the base.
        /// </summary>
        public override bool AllowDrop { set { base.AllowDrop = value; } }
        /// <summary>
        /// Recomputes parent boxes bottom-up from the leaves, which bulk SetChecked calls need
        /// because SetChecked does not propagate; the parameterless overload does this for each
        /// root.
        /// </summary>
        public void ResetAllParentCheckStates(TreeNode pNode)
        {
            ResetAllParentCheckStates_(pNode);
        }
        public void ResetAllParentCheckStates()
        {
            foreach (TreeNode childNode in Nodes)
            {
                ResetAllParentCheckStates_(childNode);
            }
        }
        #region Private Vars

        /// <summary>
        /// Holds the six glyphs indexed by TreeNodeImages; disposed with the control.
        /// </summary>
        private readonly ImageList m_checkImageList;
        private bool m_bSingleCheck;
        private bool m_bHierarchicalCheck;
        /// <summary>
        /// Set by SelectNode; m_bAllowFirstSelection covers a selection requested before the handle
        /// exists, and OnBeforeSelect clears it on every call.
        /// </summary>
        private bool m_bAllowSelection;
        private bool m_bAllowFirstSelection;
        private bool m_bCheckEditable;
        #endregion
        #region Internal methods
        /// <summary>
        /// Public entry points for applying the hierarchy rules outside a click, for example after
        /// loading states with SetChecked.
        /// </summary>
        public void CheckChildren(TreeNode pNode, bool bCheck)
        {
            CheckChildren_(pNode, bCheck);
        }
        public void CheckParents(TreeNode pNode)
        {
            CheckParents_(pNode);
        }
        /// <summary>
        /// Receives the check-change notifications from SetChecked and SetParentCheckState_; an
        /// override can act before, instead of, or after raising the event.
        /// </summary>
        protected virtual void OnNodeCheckedChanged_(TreeNode pNode)
        {
            raise_NodeCheckedChanged(pNode);
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Clicks on the plus/minus or indent area are left alone, so expanding does not select. A
        /// left click on box, icon or label selects the node and toggles it unless it is disabled
        /// or the tree is not editable; a left click elsewhere clears the selection. Other buttons
        /// select whatever node is under the pointer, which may be null.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            TreeViewHitTestInfo hit = null;
            hit = HitTest(e.Location);
            if (hit != null && hit.Location != TreeViewHitTestLocations.PlusMinus &&
                hit.Location != TreeViewHitTestLocations.Indent)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if ((hit.Location == TreeViewHitTestLocations.StateImage ||
                        hit.Location == TreeViewHitTestLocations.Image ||
                        hit.Location == TreeViewHitTestLocations.Label) && hit.Node != null)
                    {
                        SelectNode(hit.Node);
                        if (m_bCheckEditable &&
                            hit.Node.StateImageIndex != (int)TreeNodeImages.DISABLED_UNCHECKED &&
                            hit.Node.StateImageIndex != (int)TreeNodeImages.DISABLED_CHECKED &&
                            hit.Node.StateImageIndex != (int)TreeNodeImages.DISABLED_MIXED)
                        {
                            SetNodeCheck_(hit.Node, true);
                        }
                    }
                    else
                    {
                        SelectNode(null);
                    }
                }
                else
                {
                    SelectNode(hit.Node);
                }
            }
        }
        /// <summary>
        /// Cancels selections from expand, collapse or unknown actions unless SelectNode is
        /// assigning; other actions such as mouse or keyboard pass.
        /// </summary>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            if ((e.Action == TreeViewAction.Collapse ||
                e.Action == TreeViewAction.Expand || e.Action == TreeViewAction.Unknown))
            {
                if (!m_bAllowSelection && !m_bAllowFirstSelection) { e.Cancel = true; }
            }
            m_bAllowFirstSelection = false;
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Centres the glyph in a square bitmap; if the size were 16 and the glyph 13 wide, the x
        /// offset would be (16 - 13) / 2 = 1 by integer division, and Math.Max clamps it to 0 for a
        /// glyph larger than the image.
        /// </summary>
        private void AddCheckBoxStateImage_(CheckBoxState checkBoxState)
        {
            var gfx = default(Graphics);
            var bmp = new Bitmap(Module1.CHECK_IMAGE_SIZE, Module1.CHECK_IMAGE_SIZE);
            gfx = Graphics.FromImage(bmp);
            if (gfx != null)
            {
                Size glyphSize = CheckBoxRenderer.GetGlyphSize(gfx, checkBoxState);
                Point ptIcon = new Point(Math.Max((Module1.CHECK_IMAGE_SIZE - glyphSize.Width) / 2, 0),
                    Math.Max((Module1.CHECK_IMAGE_SIZE - glyphSize.Height) / 2, 0));
                CheckBoxRenderer.DrawCheckBox(gfx, ptIcon, checkBoxState);
            }
            m_checkImageList.Images.Add(bmp);
            Module1.RELEASE_T<Graphics>(ref gfx);
        }
        /// <summary>
        /// BeginUpdate and EndUpdate bracket the batch so the tree repaints once. UserCheckingNode
        /// fires inside the bracket before any change, and UserCheckedNode after EndUpdate. With
        /// hierarchy on, checking a child whose two siblings are unchecked checks its subtree, then
        /// makes its parent MIXED.
        /// </summary>
        private void SetNodeCheck_(TreeNode pNode, bool bNotify)
        {
            if (pNode.StateImageIndex != -1)
            {
                bool bCheck = m_bSingleCheck ? true : !IsChecked(pNode);
                // In single-check mode, clicking a node that is already checked gives bCheck true
                // equal to its state, so nothing happens.
                if (bCheck != IsChecked(pNode))
                {
                    BeginUpdate();
                    if (bNotify) { raise_UserCheckingNode(pNode); }
                    SetChecked(pNode, bCheck);
                    // Sweeps every root's subtree, not just the clicked node's siblings.
                    if (m_bSingleCheck && IsChecked(pNode))
                    {
                        foreach (TreeNode childNode in Nodes)
                        {
                            UncheckOtherNodes_(childNode, pNode);
                        }
                    }
                    else if (!m_bSingleCheck && m_bHierarchicalCheck)
                    {
                        CheckChildren_(pNode, bCheck);
                        CheckParents_(pNode);
                    }
                    EndUpdate();
                    if (bNotify) { raise_UserCheckedNode(pNode); }
                }
            }
        }
        /// <summary>
        /// Post-order walk that clears every checked node, enabled or disabled, except the one just
        /// checked.
        /// </summary>
        private void UncheckOtherNodes_(TreeNode pThisNode, TreeNode pCheckedNode)
        {
            foreach (TreeNode childNode in pThisNode.Nodes)
            {
                UncheckOtherNodes_(childNode, pCheckedNode);
            }
            if (pThisNode.StateImageIndex == (int)TreeNodeImages.CHECKED ||
                pThisNode.StateImageIndex == (int)TreeNodeImages.DISABLED_CHECKED)
            {
                if (pThisNode != pCheckedNode) { SetChecked(pThisNode, false); }
            }
        }
        /// <summary>
        /// Stops at a child with no box or already in the target state and does not visit that
        /// child's subtree; a MIXED child is left MIXED when unchecking, since it already reads as
        /// unchecked.
        /// </summary>
        private void CheckChildren_(TreeNode pNode, bool bCheck)
        {
            
            foreach (TreeNode childNode in pNode.Nodes)
            {
                if (childNode.StateImageIndex != -1 && IsChecked(childNode) != bCheck)
                {
                    SetChecked(childNode, bCheck);
                    CheckChildren_(childNode, bCheck);
                }
            }
        }
        /// <summary>
        /// Walks upward only while each parent's state actually changes, stopping at a parent that
        /// is unchanged, has no box, or is a root.
        /// </summary>
        private void CheckParents_(TreeNode pNode)
        {
            var parentNode = default(TreeNode);
            parentNode = pNode.Parent;
            if (parentNode != null && parentNode.StateImageIndex != -1 && SetParentCheckState_(parentNode))
            {
                if (parentNode.Parent != null)
                {
                    CheckParents_(parentNode);
                }
            }
        }
        /// <summary>
        /// Post-order, so each parent is recomputed only after its children have their final
        /// states.
        /// </summary>
        private void ResetAllParentCheckStates_(TreeNode pNode)
        {
            foreach (TreeNode childNode in pNode.Nodes)
            {
                ResetAllParentCheckStates_(childNode);
            }
            SetParentCheckState_(pNode);
        }
        /// <summary>
        /// Returns false for leaves and boxless nodes, and true only when the index changed, which
        /// is what drives CheckParents_ upward. Boxless children are ignored in the tally; if every
        /// child is boxless both flags stay true and the parent becomes UNCHECKED, because
        /// bAllUnchecked is tested first. CHECKED plus DISABLED_CHECKED gives CHECKED; CHECKED plus
        /// UNCHECKED gives MIXED.
        /// </summary>
        private bool SetParentCheckState_(TreeNode pNode)
        {
            if (pNode.StateImageIndex != -1 && pNode.Nodes != null && pNode.Nodes.Count > 0)
            {
                bool bAllChecked = true;
                bool bAllUnchecked = true;
                foreach (TreeNode childNode in pNode.Nodes)
                {
                    switch (childNode.StateImageIndex)
                    {
                        case (int)TreeNodeImages.UNCHECKED:
                        case (int)TreeNodeImages.DISABLED_UNCHECKED:
                            bAllChecked = false;
                            break;
                        case (int)TreeNodeImages.CHECKED:
                        case (int)TreeNodeImages.DISABLED_CHECKED:
                            bAllUnchecked = false;
                            break;
                        case (int)TreeNodeImages.MIXED:
                        case (int)TreeNodeImages.DISABLED_MIXED:
                            bAllUnchecked = false;
                            bAllChecked = false;
                            break;
                    }
                }
                bool bDisabled =
                    pNode.StateImageIndex == (int)TreeNodeImages.DISABLED_UNCHECKED ||
                    pNode.StateImageIndex == (int)TreeNodeImages.DISABLED_CHECKED ||
                    pNode.StateImageIndex == (int)TreeNodeImages.DISABLED_MIXED ||
                    !m_bCheckEditable;
                int iNewState = bAllUnchecked ?
                    (bDisabled ? (int)TreeNodeImages.DISABLED_UNCHECKED : (int)TreeNodeImages.UNCHECKED) :
                    (bAllChecked ?
                    (bDisabled ? (int)TreeNodeImages.DISABLED_CHECKED : (int)TreeNodeImages.CHECKED) :
                    (bDisabled ? (int)TreeNodeImages.DISABLED_MIXED : (int)TreeNodeImages.MIXED));
                if (iNewState != pNode.StateImageIndex)
                {
                    pNode.StateImageIndex = iNewState;
                    OnNodeCheckedChanged_(pNode);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Recurses into every node's children whether or not the node itself was checked.
        /// </summary>
        private void UncheckAll_(TreeNodeCollection pNodes)
        {
            
            foreach (TreeNode pNode in pNodes)
            {
                if (IsChecked(pNode)) { SetChecked(pNode, false); }
                UncheckAll_(pNode.Nodes);
            }
        }
        /// <summary>
        /// DragEventArgs X and Y are screen coordinates, so they are converted to client space
        /// first. The top third of a row means before, the rest after: with Top 40 and Height 18
        /// the limit is 46, so Y 47 is after. A point in the top 5 pixels with no node maps to the
        /// first root. After an expanded node with children becomes before its first child. With no
        /// match, pNode is null and bAfter unchanged.
        /// </summary>
        private void GetDragNode_(DragEventArgs e, ref TreeNode pNode, ref bool bAfter)
        {
            Point pos = new Point(e.X, e.Y);
            Point ptClient = PointToClient(pos);
            pNode = GetNodeAt(ptClient);
            if (pNode != null || (Nodes.Count != 0 && ptClient.Y < 5))
            {
                if (pNode == null) { pNode = Nodes[0]; }
                Rectangle bounds = pNode.Bounds;
                int iAfterStart = bounds.Height / 3;
                int iBeforeLimit = bounds.Top + iAfterStart;
                bAfter = ptClient.Y > iBeforeLimit;
                if (bAfter && pNode.Nodes.Count > 0 && pNode.IsExpanded)
                {
                    bAfter = false;
                    pNode = pNode.Nodes[0];
                }
            }
        }
        /// <summary>
        /// Shows the whole control greyed on a Control background whenever it is disabled or not
        /// editable; default colours return only when both are true.
        /// </summary>
        private void ResetColours_()
        {
            if (m_bCheckEditable && Enabled)
            {
                ResetForeColor();
                ResetBackColor();
            }
            else
            {
                Color grayColor = SystemColors.GrayText;
                ForeColor = grayColor;
                Color controlColor = SystemColors.Control;
                BackColor = controlColor;
            }
        }
        /// <summary>
        /// Finds the last displayed node by descending through each last child while it is
        /// expanded; returns null for a null or empty collection.
        /// </summary>
        private TreeNode GetLastNode_(TreeNodeCollection pNodes)
        {
            if (pNodes != null && pNodes.Count > 0)
            {
                TreeNode pLastNode = pNodes[pNodes.Count - 1];
                if (pLastNode.IsExpanded && pLastNode.Nodes.Count > 0)
                {
                    return GetLastNode_(pLastNode.Nodes);
                }
                return pLastNode;
            }
            return null;
        }
        #endregion
        #region Overrides
        /// <summary>
        /// m_bDragging is set on enter and cleared on leave or drop, and ObjectDropped is raised
        /// only while it is set, passing m_pDropNode and m_bDropAfter.
        /// </summary>
        private TreeNode m_pDropNode;
        private bool m_bDropAfter;
        private bool m_bDragging;
        /// <summary>
        /// Always offers Copy whatever the data is, and repaints so drop feedback starts fresh.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            m_bDragging = true;
            m_pDropNode = null;
            Invalidate();
            e.Effect = DragDropEffects.Copy;
        }
        protected override void OnDragLeave(System.EventArgs e)
        {
            base.OnDragLeave(e);
            m_pDropNode = null;
            m_bDragging = false;
            Invalidate();
        }
        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            if (m_bDragging)
            {
                raise_ObjectDropped(e, m_pDropNode, m_bDropAfter);
                m_pDropNode = null;
                m_bDragging = false;
                Invalidate();
            }
        }
        /* nodes are forecoloured individually so that the checkboxes and 
         labels work. Other things that we would like to do, such as drop,
         require that the tree control be completely forecoloured. */
        protected override void OnEnabledChanged(System.EventArgs e)
        {
            // Enabling the control restores default colours only if CheckEditable is also true.
            base.OnEnabledChanged(e);
            ResetColours_();
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// Adds nothing beyond a Dispose that runs an empty hook before the base dispose.
    /// </summary>
    public class WebBrowser : System.Windows.Forms.WebBrowser
    {
        public WebBrowser() : base()
        { }
        #region Construction

        /// <summary>
        /// Explicit disposal goes through Destruct_ and the finalizer path through Finalize_; the
        /// finally block ensures the base dispose runs either way.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                try { Destruct_(); }
                finally { base.Dispose(bDisposing); }
            }
            else
            {
                try { Finalize_(); }
                finally { base.Dispose(bDisposing); }
            }
        }
        private void Destruct_()
        { }
        private void Finalize_()
        { }
        #endregion
    }
}
