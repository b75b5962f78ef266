/*
 * Holds two commands. The first opens the device editor for its stored id and does nothing when
 * that id is null. The second asks the app manager for a setup panel and, if one is returned, adds
 * it to the active window with focus.
 */
using EagleClr;
using GuiClr.App;

namespace GuiClr.SystemTree
{
   public class PropertiesCommand : Command
   {
      private readonly DeviceGid m_deviceId;

      public PropertiesCommand( DeviceGid deviceId )
      {
         m_deviceId = deviceId;
         Text = Localization.GetString( "SystemExplorerDeviceInfo" );
         Image = null;
      }

      protected override void Execute_()
      {
         if ( m_deviceId != null )
         {
            GuiManager.Instance.EditDevice( m_deviceId );
         }
      }
   }

   public class SetupPanelCommand : Command
   {
      public SetupPanelCommand()
      {
         Text = Localization.GetString( "SystemExplorerDeviceProperties" );
         Image = null;
      }

      protected override void Execute_()
      {
         var panel = GuiManager.Instance.CreateSetupPanel();
         if ( panel != null )
         {
            GuiManager.Instance.ActiveWindow.AddPanelWithFocus( panel );
         }
      }
   }
}
