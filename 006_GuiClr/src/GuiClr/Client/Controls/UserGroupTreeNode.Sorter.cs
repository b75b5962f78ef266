namespace GuiClr.Client.Controls
{
	internal partial class UserGroupTreeNodeSorter
	{
		/// <summary>
		/// Orders the tree's group and user nodes by their shown names.
		/// </summary>
		public int Compare(object x, object y)
		{
			return string.Compare(((System.Windows.Forms.TreeNode)x).Text, ((System.Windows.Forms.TreeNode)y).Text);
		}
	}
}
