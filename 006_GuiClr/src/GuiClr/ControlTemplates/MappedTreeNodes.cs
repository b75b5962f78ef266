namespace GuiClr.ControlTemplates
{
	using System.Collections.Generic;
	using System.Windows.Forms;

	/// <summary>
	/// Adding a value node to a category tree, as the rule trees and CategoryTreeView2 do it.
	/// </summary>
	static class MappedTreeNodes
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
