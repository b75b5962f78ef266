using System;
using GuiClr.Client.SetupWindows;
using GuiClr.App;
using System.Windows.Forms;

namespace GuiClr.Client
{
   #region class SetupWindowMenuItem

   public partial class SetupWindowMenuItem : ToolStripMenuItem
   {

      #region Destructor(s)

      /// <summary>
      /// The finalizer also unsubscribes, so a menu item that was never disposed still detaches its
      /// handler from the long-lived rights source.
      /// </summary>
      ~SetupWindowMenuItem()
      {
         Destruct_();
      }

      #endregion

      #region Event handler member functions

      /// <summary>
      /// Shows the single setup window instance before running the base click handling, so any
      /// Click subscribers see the window already open.
      /// </summary>
      protected override void OnClick(EventArgs e)
      {
         SingletonMainWindowChildForm<SetupWindowsForm>.ShowInstance();

         base.OnClick(e);
      }

      #endregion

      #region UserRightsVC callbacks

      /// <summary>
      /// Only visibility is recomputed; the server argument is ignored, so a change on any server
      /// refreshes this item.
      /// </summary>
      unsafe protected void OnUserRightsChanged_(Eagle.Uuid* serverUuid)
      {
         UpdateVisible_();
      }

      #endregion

      #region Cleanup operations

      unsafe protected void Destruct_()
      {
         // Note: Cleanup is routed through the GuiManager instance since that class
         // should be running for the entire duration of this application. Doing things this
         // way means that we don't have to worry about the GuiManager instance being
         // disposed and removed from underneath us.
         GuiManager.Instance.UserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
      }

      #endregion

      #region Form member function overrides

      /// <summary>
      /// Unsubscribing happens before the base dispose, and the finally makes the base dispose run
      /// even if unsubscribing throws.
      /// </summary>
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

   #region class ShowSetupWindowMenuCommand

   /// <summary>
   /// Adds nothing beyond a public parameterless constructor, which lets the command be created by
   /// type.
   /// </summary>
   public class ShowSetupWindowMenuCommand : SetupWindowMenuItem
   {
      public ShowSetupWindowMenuCommand()
      {
      }
   }

   #endregion

   #region class SetupWindowButton

   public partial class SetupWindowButton : ToolStripButton
   {

      #region Destructor(s)

      /// <summary>
      /// As with the menu item, the finalizer detaches the rights handler if Dispose was never
      /// called.
      /// </summary>
      ~SetupWindowButton()
      {
         Destruct_();
      }

      #endregion

      #region Event handler member functions

      /// <summary>
      /// Opens the shared setup window first, then lets the base raise Click.
      /// </summary>
      protected override void OnClick(EventArgs e)
      {
         SingletonMainWindowChildForm<SetupWindowsForm>.ShowInstance();

         base.OnClick(e);
      }

      #endregion

      #region UserRightsVC callbacks

      unsafe protected void OnUserRightsChanged_(Eagle.Uuid* serverUuid)
      {
         UpdateVisible_();
      }

      #endregion

      #region Cleanup operations

      unsafe protected void Destruct_()
      {
         // Note: Cleanup is routed through the GuiManager instance since that class
         // should be running for the entire duration of this application. Doing things this
         // way means that we don't have to worry about the GuiManager instance being
         // disposed and removed from underneath us.
         GuiManager.Instance.UserRightsVC.UserRightsChanged -= OnUserRightsChanged_;
      }

      #endregion

      #region Form member function overrides

      /// <summary>
      /// The finally keeps base disposal running even if detaching from the rights source fails.
      /// </summary>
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

   #region class ShowSetupWindowButtonCommand

   public class ShowSetupWindowButtonCommand : SetupWindowButton
   {
      public ShowSetupWindowButtonCommand()
      {
      }
   }

   #endregion
}
