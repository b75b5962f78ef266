/*
 * Shows a text source as a tree node named after its catalog entry, with its visibility decided by
 * the view state. It subscribes to catalog changes for its id. Each change replaces the cached
 * info, refreshes the name and visibility, and sends an info-object notification. Dispose detaches
 * the subscription.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;

namespace GuiClr.SystemTree
{
   public class TextSourceTreeNode : TreeNode
   {
      public TextSourceTreeNode( IViewState viewState, TextSourceGid id, INodeTreeFactory nodeFactory )
         : base( viewState, id, nodeFactory )
      {
         m_id = id;
         m_textSource = GuiManager.Instance.SystemCatalog.GetTextSource( m_id );

         // Subscribed before the info is applied, and keyed by id, so updates for this text source
         // alone reach the handler.
         GuiManager.Instance.SystemCatalog.TextSourceInfoChanged[ m_id ] += OnTextSourceInfoChanged_;

         if ( m_textSource != null )
         {
            DisplayName = m_textSource.Name;
         }

         NodeType = NodeType.TextSource;
         NodeState = NodeState.Connected;

         // This repeats the name assignment and adds the visibility check. With null info both are
         // skipped and the visibility is left unchanged.
         UpdateTextSourceInfo_();
      }

      public override void Dispose()
      {
         GuiManager.Instance.SystemCatalog.TextSourceInfoChanged[ m_id ] -= OnTextSourceInfoChanged_;

         base.Dispose();
      }

      public TextSourceGid Id {
         get { return m_id; }
      }

      public TextSourceInfo TextSourceInfo {
         get { return m_textSource; }
      }

      private void Initialize_()
      {
      }

      private void UpdateTextSourceInfo_()
      {
         if ( m_textSource == null )
         {
            return;
         }

         DisplayName = m_textSource.Name;

         IsVisible = m_viewState.ShouldShowTextSource( m_textSource );
      }

      /// <summary>
      /// A null update clears the cached info but keeps the previous name and visibility, because
      /// the update method returns early.
      /// </summary>
      private void OnTextSourceInfoChanged_( TextSourceInfo newTextSourceInfo )
      {
         m_textSource = newTextSourceInfo;
         UpdateTextSourceInfo_();
         SendInfoObjectNotification_();
      }

      private TextSourceGid m_id;
      private TextSourceInfo m_textSource;
   }
}
