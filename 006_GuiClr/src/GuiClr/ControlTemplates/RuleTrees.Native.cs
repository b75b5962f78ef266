// The native half of the rule trees: the category map their readonly field names, adding a value
// node under its category (the category node made on first use, checkable only with
// CategorySelection, expanded with ExpandCategories), and RuleTriggerTree's Destruct_, which frees the
// native block the tree owns (m_pNativeImpl) once.
namespace GuiClr.ControlTemplates
{
	using System.Collections.Generic;
	using System.Windows.Forms;
	using CmnSys.Rules;

	partial class RuleActionsTree
	{
		public RuleActionsTree()
		{
			m_categoryMap = new Dictionary<string, TreeNode>();
		}

		public void AddMappedValue(TreeNode pNode, string pCategory, RuleActionType_t value)
		{
			pNode.Tag = value;
			RuleTreeNodes.Add(this, m_categoryMap, m_pRootNode, m_bCategorySelection, m_bExpandCategories, pNode, pCategory);
		}
	}

	partial class RuleTriggerTree
	{
		public RuleTriggerTree()
		{
			m_categoryMap = new Dictionary<string, TreeNode>();
		}

		public void AddMappedValue(TreeNode pNode, string pCategory, RuleTriggerType_t value)
		{
			pNode.Tag = value;
			RuleTreeNodes.Add(this, m_categoryMap, m_pRootNode, m_bCategorySelection, m_bExpandCategories, pNode, pCategory);
		}

		unsafe void Destruct_()
		{
			Module1.FreeAuto(ref m_pNativeImpl);
		}
	}

	static class RuleTreeNodes
	{
		/// <summary>
		/// The node (its value already in Tag) goes under its category, or straight under the root
		/// (the top level when there is no root) when it has none.
		/// </summary>
		public static void Add(GuiClr.Base.Controls.TreeView tree, Dictionary<string, TreeNode> categoryMap, TreeNode rootNode,
			bool bCategorySelection, bool bExpandCategories, TreeNode pNode, string pCategory)
		{
			TreeNodeCollection nodes = (rootNode != null) ? rootNode.Nodes : tree.Nodes;
			TreeNode categoryNode = null;
			if (!string.IsNullOrEmpty(pCategory))
			{
				if (!categoryMap.TryGetValue(pCategory, out categoryNode))
				{
					categoryNode = new TreeNode(pCategory);
					nodes.Add(categoryNode);
					tree.SetCheckBoxVisible(categoryNode, bCategorySelection);
					categoryMap.Add(pCategory, categoryNode);
				}
				nodes = categoryNode.Nodes;
			}
			nodes.Add(pNode);
			tree.SetCheckBoxVisible(pNode, true);
			if (categoryNode != null && bExpandCategories)
				categoryNode.Expand();
		}
	}
}
