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
			MappedTreeNodes.Add(this, m_categoryMap, m_pRootNode, m_bCategorySelection, m_bExpandCategories, pNode, pCategory);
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
			MappedTreeNodes.Add(this, m_categoryMap, m_pRootNode, m_bCategorySelection, m_bExpandCategories, pNode, pCategory);
		}

		unsafe void Destruct_()
		{
			Module1.FreeAuto(ref m_pNativeImpl);
		}
	}
}
