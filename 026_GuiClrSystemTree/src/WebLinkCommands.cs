/*
 * Two web-link commands. Delete asks for a yes/no confirmation naming the link, then removes the
 * link's item from the cluster's site view and after that from a web links manager scoped to the
 * same cluster. Edit passes the link id to the app manager. Both do nothing when they were built
 * with null.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using System.Collections.Generic;

namespace GuiClr.SystemTree
{
   public class DeleteWebLinkCommand : Command
   {
      private readonly WebLinkInfo m_webLinkInfo;

      public DeleteWebLinkCommand( WebLinkInfo webLinkInfo )
      {
         m_webLinkInfo = webLinkInfo;
         Text = Localization.GetString( "WebLinkNodeRemoveLabel" );
         Image = null;
      }

      protected override void Execute_()
      {
         if ( m_webLinkInfo == null )
         {
            return;
         }

         // The localized query is combined with the link name through the % operator, and only a
         // Yes answer proceeds to removal.
         if ( DialogManager.ShowModalMessageBox(
            Localization.GetString( "WebLinkNodeRemoveQuery" ) % m_webLinkInfo.Name,
            Localization.GetString( "MainWindowTitle" ),
            DialogManager.Buttons.YesNo,
            DialogManager.Icon.Query ) )
         {
            // Aqctually removing the link leaves it in the view somewhere!
            // Logically remove this command, by removing the node
            using ( var webLinkMgr = new WebLinksManager( m_webLinkInfo.Id.ToClusterGid ) )
            {
               // The site-view item is removed before the link itself. Both removals sit inside
               // the using block, so the manager is disposed only after both calls.
               GuiManager.Instance.ClusterManager.RemoveSiteViewItem( m_webLinkInfo.Id.ToClusterGid, new List<Gid>() { m_webLinkInfo.Id } );
               webLinkMgr.Remove( m_webLinkInfo.Id );
            }
         }
      }
   }

   public class EditWebLinkCommand : Command
   {
      private readonly WebLinkGid m_webLinkId;

      public EditWebLinkCommand( WebLinkGid webLinkId )
      {
         m_webLinkId = webLinkId;
         Text = Localization.GetString( "WebLinkNodeEditLabel" );
         Image = null;
      }

      protected override void Execute_()
      {
         if ( m_webLinkId == null )
         {
            return;
         }
         GuiManager.Instance.EditWebLink( m_webLinkId );
      }
   }
}
