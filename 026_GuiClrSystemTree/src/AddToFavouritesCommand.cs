/*
 * Adds a tree node's Gid and display name to the favourites as a site object when the command
 * executes.
 */
using GuiClr.App;
using EagleClr;

namespace GuiClr.SystemTree
{
    public class AddToFavouritesCommand : Command
    {
        private TreeNode m_treeNode;
        /// <summary>
        /// Taken from the GUI manager when the command is built, not looked up again at execution.
        /// </summary>
        private FavouritesVC m_favouritesVC = GuiManager.Instance.FavouritesVC;

        public AddToFavouritesCommand(TreeNode treeNode) :
            base()
        {
            m_treeNode = treeNode;
            Text = (string)Localization.GetString("FavouritesContextMenuAddCommand");
            Image = null;
        }

        protected override void Execute_()
        {
            // A null node makes execution do nothing.
            if (m_treeNode != null)
            {
                m_favouritesVC.AddFavourite(new SiteObject(m_treeNode.Gid, m_treeNode.DisplayName));
            }
        }
    }
}
