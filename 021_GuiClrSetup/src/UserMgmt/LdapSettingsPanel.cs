/*
 * Rebinds the panel whenever a new object is selected: the view is closed, and if the selection is
 * a cluster id, four LDAP settings entries are bound to panel properties before the view is
 * reopened.
 */
using GuiClr.Directory;
using GuiClr.App;
using System.Windows;
using GuiClr.ImagePanel;
using EagleClr;


namespace GuiClr.Setup.UserMgmt
{
  public class LdapSettingsPanel : DirectorySetupPage
  {
    public LdapSettingsPanel()
      : base()
    {
    }

    #region DirectorySetupPage implementation
    protected override void OnSelectObject_()
    {
      base.OnSelectObject_();
      ClusterGid clusterId = SelectedObject as ClusterGid;
      CloseView_();
      // A selection of any other type gives null here, so the view stays closed.
      if ( (Gid)clusterId != null )
      {
        AttachToDirectory_( "/Setup/Ldap/General/Enabled", "LdapEnabled", new BoolDirectoryDependencyProperty() );
        AttachToDirectory_( "/Setup/Ldap/General/UserName", "LdapUserName", new StringDirectoryDependencyProperty() );
        AttachToDirectory_( "/Setup/Ldap/General/Password", "LdapPassword", new StringDirectoryDependencyProperty() );
        AttachToDirectory_( "/Setup/Ldap/General/DomainName", "LdapDomainName", new StringDirectoryDependencyProperty() );
        OpenView_();
      }
      else
      {
        CloseView_();
      }
    }
    #endregion
  }
}
