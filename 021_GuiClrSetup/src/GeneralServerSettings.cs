/*
 * Provides a setup page for server objects that binds two directory entries, the server name and a
 * cloud-service disable flag, to its view. The static Info registers the page, and its
 * availability callback hides the page unless the gid is a server the user may configure that is
 * not an edge camera. Selecting an object attaches both bindings and opens the view. The warning
 * command receives the checkbox state and resets the flag if the user declines the message box.
 */
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Directory;
using GuiClr.Res;
using System;
using System.Text;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Win32;
using static System.Net.Mime.MediaTypeNames;
using GuiClr.Controls;
using EagleClr;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
  public class GeneralServerSettings : DirectorySetupPage
  {
    Command m_showCloudTalkerDisabledWarningCommand;
    BoolDirectoryDependencyProperty m_bCloudTalkerDisabledDependencyProperty;

    public GeneralServerSettings() : base(false)
    {
      SetupButtons = SetupButtonType.Apply | SetupButtonType.OK | SetupButtonType.Cancel;
      m_showCloudTalkerDisabledWarningCommand = new(null, ShowCloudTalkerDisabledWarning_);
    }

    public static ISetupPageInfo Info
    {
      get
      {
        return new SetupPageInfo<GeneralServerSettings>(Localization.GetString("GeneralServerSetupText"), ResourceLoader.GetSvgSource("SvgIconsSetupGeneral"), Localization.GetString("SetupCategoryServerGeneral"), OnSetupAvailabilityChanged_);
      }
    }

    protected static bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
    {
      // Each check returns false to hide the page, so only a catalogued server gid with the
      // session-config privilege passes.
      if (info.gid.Type != GidType.Server)
        return false;

      ServerGid gid = info.gid as ServerGid;
      if (gid == null)
        return false;

      IServerInfo serverInfo = GuiManager.Instance.SystemCatalog.GetServer(gid);
      if (serverInfo == null)
        return false;

      if (serverInfo.IsEdgeSolutionCamera)
        return false;

      if (GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.SessionConfig, info.gid) == false)
        return false;

      return true;
    }

    protected override void OnSelectObject_()
    {
      if (SelectedObject.Type != GidType.Server)
      {
        CloseView_();
        return;
      }

      // A fresh flag property is made on each selection, so the warning handler resets the binding
      // of the server now selected.
      m_bCloudTalkerDisabledDependencyProperty = new BoolDirectoryDependencyProperty();
      AttachToDirectory_("/Setup/Server/General/ServerName", "ServerName", new StringDirectoryDependencyProperty());
      AttachToDirectory_("/Setup/Server/Services/Cloud/CloudTalkerDisabled", "CloudTalkerDisabled", m_bCloudTalkerDisabledDependencyProperty);
      OpenView_();
    }

    public Command ShowCloudTalkerDisabledWarningCommand => m_showCloudTalkerDisabledWarningCommand;

    void ShowCloudTalkerDisabledWarning_(object bIsChecked)
    {
      if (!(bIsChecked is bool))
        return;

      bool disabled = (bool)bIsChecked;
      if (!disabled)
        return;

      // Declining the warning sets the flag back to false, which unticks the checkbox.
      if (!DialogManager.ShowModalMessageBox(Localization.GetString("DisableCloudTalkerWarning")))
        m_bCloudTalkerDisabledDependencyProperty.ValAttribute.SetCurrentValue(false);
    }
  }
}
