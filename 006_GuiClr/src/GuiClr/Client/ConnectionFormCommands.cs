using System;
using System.Windows.Forms;
using GuiClr.Client.ConnectionMgmt;
using GuiClr.App;

namespace GuiClr.Client
{
   #region class ServerConnectionFormMenuItem

   public partial class ServerConnectionFormMenuItem : ToolStripMenuItem
   {
      #region Destructor(s)

      /// <summary>
      /// The finalizer unsubscribes too, so an undisposed item does not stay attached to the rights
      /// source.
      /// </summary>
      ~ServerConnectionFormMenuItem()
      {
         Destruct_();
      }

      #endregion

      #region Event handler member functions

      /// <summary>
      /// Shows the single connection form, creating it if needed, before the base click runs.
      /// </summary>
      protected override void OnClick(EventArgs e)
      {
         SingletonMainWindowChildForm<ConnectionForm>.ShowInstance();

         base.OnClick(e);
      }

      #endregion

      #region UserRightsVC callbacks

      /// <summary>
      /// Visibility is recomputed for any server's rights change; the server id is not read.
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
      /// Detaches from the rights source on explicit dispose; the finally still runs the base
      /// dispose if that fails.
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

   #region class ShowServerConnectionFormMenuCommand

   /// <summary>
   /// Only adds a public parameterless constructor over the menu item.
   /// </summary>
   public class ShowServerConnectionFormMenuCommand : ServerConnectionFormMenuItem
   {
      public ShowServerConnectionFormMenuCommand()
      {
      }
   }

   #endregion

   #region class ServerConnectionFormButton

   public partial class ServerConnectionFormButton : ToolStripButton
   {
      #region Destructor(s)

      /// <summary>
      /// The finalizer mirrors the menu item and detaches the rights handler when Dispose was never
      /// called.
      /// </summary>
      ~ServerConnectionFormButton()
      {
         Destruct_();
      }

      #endregion

      #region Event handler member functions

      /// <summary>
      /// Opens the shared connection form, then raises the base Click.
      /// </summary>
      protected override void OnClick(EventArgs e)
      {
         SingletonMainWindowChildForm<ConnectionForm>.ShowInstance();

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
      /// Same pattern as the menu item: unsubscribe, then always run the base dispose.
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

   #region class ShowServerConnectionFormButtonCommand

   /// <summary>
   /// Only adds a public parameterless constructor over the button.
   /// </summary>
   public class ShowServerConnectionFormButtonCommand : ServerConnectionFormButton
   {
      public ShowServerConnectionFormButtonCommand()
      {
      }
   }

   #endregion
}
