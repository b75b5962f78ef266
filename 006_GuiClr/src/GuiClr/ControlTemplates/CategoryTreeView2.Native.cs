// The native half of CategoryTreeView2: the category map its readonly field names, adding a value
// node under its category (the category node made on first use, checkable only with
// CategorySelection, expanded with ExpandCategories), and the release of the native block both
// dispose paths end in.
namespace GuiClr.ControlTemplates
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    internal partial class CategoryTreeView2
    {
        public CategoryTreeView2()
        {
            this.m_categoryMap = new Dictionary<string, TreeNode>();
        }

        /// <summary>
        /// The node carries its value in Tag. A node with no category goes straight under the root
        /// (or the top level when there is no root).
        /// </summary>
        public void AddMappedValue(TreeNode pNode, string pCategory, uint value)
        {
            pNode.Tag = value;
            MappedTreeNodes.Add(this, this.m_categoryMap, this.m_pRootNode, this.m_bCategorySelection, this.m_bExpandCategories, pNode, pCategory);
        }

        private unsafe void Finalizer_()
        {
            Module1.FreeAuto(ref this.m_pNativeImpl);
        }
    }
}
