/*
 * A tree view that maps labelled nodes to rule action types grouped by category, backed by a
 * native block. Category nodes are looked up by name in m_categoryMap. Checking any node raises
 * SelectedMappedValuesChanged, and the root node, once set, cannot be collapsed. ClearMappedTree
 * resets the native store, the category map and the visible nodes together.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using CmnSys.Rules;
using GuiClr.Base.Controls;
using std;

namespace GuiClr.ControlTemplates {
	using TreeNode=System.Windows.Forms.TreeNode;
	using TreeView=GuiClr.Base.Controls.TreeView;

	/// <summary>
	/// RuleActionsTree - Tree for selecting Rule action types
	/// </summary>
	partial class RuleActionsTree : TreeView {
		/// <summary>
		/// Maps a category name to its tree node, so each category gets a single node.
		/// </summary>
		readonly Dictionary<string,TreeNode>	m_categoryMap;
		unsafe TemplateBlockC*					m_pNativeImpl;
		bool									m_bCategorySelection;
		bool									m_bExpandCategories;
		TreeNode								m_pRootNode;

		public event VoidHandler				SelectedMappedValuesChanged;

		/////
		// Destruction
		void Destruct_() {
			// Clearing on dispose also empties the native store.
			ClearMappedTree();
		}
		protected override void Dispose(bool b) {
			if (b) {
				try { Destruct_(); } finally {
				base.Dispose(true); }
			} else {
				// The finalizer path does not clear the tree.
				base.Dispose(false);
			}
		}

		/////
		// Events
		protected void RaiseSelectedMappedValuesChanged() {
			// Copying the handler to a local keeps it from turning null between the check and the
			// call if a subscriber detaches.
			VoidHandler handler= SelectedMappedValuesChanged;
			if (handler!=null)
				handler();
		}
		protected override void OnNodeCheckedChanged_(TreeNode pNode) {
			base.OnNodeCheckedChanged_(pNode);
			RaiseSelectedMappedValuesChanged();
		}
		protected override void OnBeforeCollapse(TreeViewCancelEventArgs e) {
			base.OnBeforeCollapse(e);
			// The root node stays expanded because its collapse is cancelled.
			if (m_pRootNode!=null && e.Node==m_pRootNode)
				e.Cancel= true;
		}

		/////
		// Properties
		public bool CategorySelection {
			get { return m_bCategorySelection; }
			set {
				// Turning category selection on unchecks the root through SetChecked; turning it
				// off only stores the flag.
				m_bCategorySelection= value;
				if (value && m_pRootNode!=null)
					SetChecked(m_pRootNode,false);
			}
		}
		public bool ExpandCategories {
			get { return m_bExpandCategories; }
			set { m_bExpandCategories= value; }
		}

		/////
		// Public methods
		public unsafe void ClearMappedTree() {
			((NativeTreeHandle*)m_pNativeImpl)->Clear();
			// The native store, the category map and the nodes are cleared together, so none of
			// them is left with entries the others lack.
			m_categoryMap.Clear();
			Nodes.Clear();
		}
		public void AddMappedValue(string pLabel, string pCategory, RuleActionType_t value) {
			TreeNode pNode= new TreeNode(pLabel);
			// Wraps the label in a new node and hands it to the node-based overload.
			AddMappedValue(pNode,pCategory,value);
		}
	}
}
