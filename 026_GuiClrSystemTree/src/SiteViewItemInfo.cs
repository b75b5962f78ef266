/*
 * Holds one site item's identity, placement and display name. It derives from ProxyBase, and every
 * settable property writes through SetValue_, passing a lambda that names the property being
 * changed.
 */
using GuiClr.App;

namespace GuiClr.SystemTree {

   public class SiteViewItemInfo: ProxyBase {

      public SiteViewItemInfo() {
      }

      public GuiClr.App.Gid Gid {
         get { return m_gid; }
         // Only this class and its subclasses can assign the identity.
         protected set { base.SetValue_(ref m_gid, value, () => Gid); }
      }

      public GuiClr.App.Gid SiblingGid {
         get { return m_siblingGid; }
         set { base.SetValue_(ref m_siblingGid, value, () => SiblingGid); }
      }

      public GuiClr.App.Gid ParentGid {
         get { return m_parentGid; }
         set { base.SetValue_(ref m_parentGid, value, () => ParentGid); }
      }

      /// <summary>
      /// Derived from Gid on every read, so Gid must be set first. It raises no change notification
      /// of its own.
      /// </summary>
      public ClusterGid ClusterGid {
         get { return m_gid.ToClusterGid; }
      }

      public string DisplayName {
         get { return m_displayName; }
         set { base.SetValue_(ref m_displayName, value, () => DisplayName); }
      }

      public bool IsExistingItem {
         get { return m_bIsExistingItem; }
         set { base.SetValue_(ref m_bIsExistingItem, value, () => IsExistingItem); }
      }

      #region Fields
      private GuiClr.App.Gid m_gid;
      private GuiClr.App.Gid m_siblingGid;
      private GuiClr.App.Gid m_parentGid;
      private string m_displayName;
      private bool m_bIsExistingItem;
      #endregion

   }
}
