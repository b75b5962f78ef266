/*
 * Supplies a menu item and a toolbar button, each with an empty command subclass. Each has a click
 * handler that shows a new SiteEditorForm as a modal dialog, and a permission handler that shows
 * or hides the entry as the MANAGE_SITE_VIEW right changes. Disposal removes that permission
 * handler from m_pUserRightsVC.
 */
using System;
using System.Windows.Forms;
using GuiClr.App;

namespace GuiClr.Client
{
   #region class EditSiteViewMenuItem

   public class EditSiteViewMenuItem : ToolStripMenuItem
   {
      UserRightsVC m_pUserRightsVC;

      #region Event handler member functions

      /// <summary>
      /// ShowDialog blocks until the editor closes. The using block then disposes the form, so each
      /// click builds a fresh editor.
      /// </summary>
      void OnClick_(object b, EventArgs e)
      {
         using(var pForm = new SiteMgmt.SiteEditorForm())
         {
            pForm.ShowDialog();
         }
      }

      /// <summary>
      /// Visibility follows the permission flag directly: false hides the entry and true shows it.
      /// </summary>
      void OnAllowedChanged_(bool bAllowed)
      {
         Visible = bAllowed;
      }

      #endregion

      #region Cleanup operations

      /// <summary>
      /// Unsubscribes from the MANAGE_SITE_VIEW entry of PermissionChanged. Dispose calls this only
      /// when disposing is true.
      /// </summary>
      void Destruct_()
      {
         m_pUserRightsVC.PermissionChanged[Permission_t.MANAGE_SITE_VIEW] -= OnAllowedChanged_;
      }

      #endregion

      #region Form member function overrides

      protected override void Dispose(bool b)
      {
         try
         {
            if(b)
            {
               Destruct_();
            }
            else
            {
               // override finalizer
            }
         }
         finally
         {
            base.Dispose(b);
         }
      }

      #endregion
   }
   #endregion

   #region class EditSiteViewMenuCommand

   public class EditSiteViewMenuCommand : EditSiteViewMenuItem
   {
      public EditSiteViewMenuCommand()
      {
      }
   }
   #endregion

   #region class EditSiteViewButton

   /// <summary>
   /// Toolbar-button counterpart of EditSiteViewMenuItem, with the same click, permission and
   /// cleanup handling.
   /// </summary>
   public class EditSiteViewButton : ToolStripButton
   {
      UserRightsVC m_pUserRightsVC;

      #region Event handler member functions

      void OnClick_(object b, EventArgs e)
      {
         using(var pForm = new SiteMgmt.SiteEditorForm())
         {
            pForm.ShowDialog();
         }
      }

      void OnAllowedChanged_(bool bAllowed)
      {
         Visible = bAllowed;
      }

      #endregion

      #region Cleanup operations

      void Destruct_()
      {
         m_pUserRightsVC.PermissionChanged[Permission_t.MANAGE_SITE_VIEW] -= OnAllowedChanged_;
      }

      #endregion

      #region Form member function overrides

      protected override void Dispose(bool b)
      {
         try
         {
            if(b)
            {
               Destruct_();
            }
            else
            {
               // override finalizer
            }
         }
         finally
         {
            base.Dispose(b);
         }
      }

      #endregion
   }
   #endregion

   #region class EditSiteViewButtonCommand

   public class EditSiteViewButtonCommand : EditSiteViewButton
   {
      public EditSiteViewButtonCommand()
      {
      }
   }
   #endregion
}
