using System.Collections.Generic;
using System.IO;
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.Directory;
using GuiClr.Iotas;

namespace GuiClr.Setup.UserMgmt
{
    /// <summary>
    /// Provides setup administration of general Ldap configuration properties.
    /// </summary>
    public class LdapInfoSetupPage : DirectorySetupPage
    {
        // A delegate provided when hosted in a dialog, to toggle the ability to cancel the parent view.
        private ToggleParentViewHandler m_toggleParentViewHandler;

        // A delegate used to update the credential validity state.
        private UpdateCredentialValidityHandler m_updateCredentialValidityHandler;

        // The directories to attach to for this setup page.
        private const string k_ldapEnabledDirectory = "/Setup/Ldap/General/Enabled";

        /// <summary>
        /// Constructor.
        /// </summary>
        public LdapInfoSetupPage(ToggleParentViewHandler toggleParentViewHandler = null, UpdateCredentialValidityHandler updateCredentialValidityHandler = null)
            : base(false)
        {
            m_toggleParentViewHandler = toggleParentViewHandler;
            m_updateCredentialValidityHandler = updateCredentialValidityHandler;
        }

        /// <summary>
        /// The parent is re-enabled only after the base close completes. OpenView_ does the
        /// reverse, disabling the parent before the base open runs.
        /// </summary>
        protected override void CloseView_()
        {
            base.CloseView_();
            m_toggleParentViewHandler?.Invoke(false);
        }

        protected override void OpenView_(ViewType viewType)
        {
            // The parent's cancel ability is turned off while this view is open. CloseView_ turns
            // it back on.
            m_toggleParentViewHandler?.Invoke(true);
            base.OpenView_(viewType);
        }


        /// <summary>
        /// Hook to allow derived classes to perform actions on attaching to a new object.
        /// </summary>
        protected override void OnSelectObject_()
        {
            base.OnSelectObject_();
            // The page only works against a cluster. Any other selection, or null, falls through
            // to the closing branch.
            ClusterGid ncId = SelectedObject as ClusterGid;
            // The view is closed before reattaching, so the parent toggle is released and then
            // reacquired by OpenView_ below.
            CloseView_();
            if (ncId != null)
            {
                // Attach to 'Enabled' first, which is replicated across all servers, and can be committed.
                AttachToDirectory_(k_ldapEnabledDirectory, "LdapEnabled", new BoolDirectoryDependencyProperty());

                // Attach to all remaining directories. 'Enabled' is a prerequisite for changing these, since there is no way
                // to prevent a user from 'trying it out and changing their mind' by committing the changes without Ldap enabled.
                AttachToDirectory_("/Setup/Ldap/General/UserName", "LdapUsername", new StringDirectoryDependencyProperty());
                AttachToDirectory_("/Setup/Ldap/General/DomainName", "LdapDomain", new StringDirectoryDependencyProperty());
                AttachToDirectory_("/Setup/Ldap/General/UseServiceAccount", "LdapUseServiceAccount", new BoolDirectoryDependencyProperty());
                AttachToDirectory_("/Setup/Ldap/General/EnableNestedGroups", "LdapEnableNestedGroups", new BoolDirectoryDependencyProperty());
                AttachToDirectory_("/Setup/Ldap/General/ServerAddress", "LdapServerAddressUri", new StringDirectoryDependencyProperty());
                AttachToDirectory_("/Setup/Ldap/General/EnableLdaps", "LdapEnableLdaps", new BoolDirectoryDependencyProperty());
                AttachToDirectory_("/Setup/Ldap/General/RequireCertificateTrust", "LdapRequireCertificateTrust", new BoolDirectoryDependencyProperty());

                // Only enable the secure property if all servers support it.
                bool secure = GuiManager.Instance.SystemCatalog.GetServers(ncId).All(s => s.Caps.IsSet(ServerCap.LdapBindPasswordSecurity));
                // The final argument comes from the capability check just above. It is false when
                // any server lacks LdapBindPasswordSecurity. It is true for a cluster with no
                // servers, because All over an empty sequence is true.
                AttachToDirectory_("/Setup/Ldap/General/Password", "LdapPassword", new StringDirectoryDependencyProperty(), secure);

                OpenView_();
            }
            else
            {
                // Shouldn't be getting here for this page.
                CloseView_();
            }
        }

        protected override bool OnCommit_(bool bIgnoreNonErrorResults)
        {
            List<DirectoryEntry> lSetDirList = new List<DirectoryEntry>();
            List<DirectoryEntry> lRequestDirList = new List<DirectoryEntry>();

            // In immediate-submit mode nothing is batched here, so false is returned and no commit
            // is reported.
            if (!m_bImmediateSubmit && m_directoryVC != null)
            {
                // Process all parameters flagged as "NeedsCommit" and create appropriate DirectoryEntry objects from them.
                foreach (IotaParameterProxy iota in m_iotaParameterProxiesList)
                {
                    // Entries are still built after this for anything flagged NeedsCommit, so a
                    // page never submits 'Enabled' as false. A missing value is treated the same
                    // as false.
                    if (iota.Path == k_ldapEnabledDirectory) // Parameter is 'LdapEnabled'
                    {
                        // Intercept any set of 'Enabled' to false, and force it to true so that it is
                        // set atomically with everything else.
                        if (iota.Value == null || !(iota.Value as IotaBool).Value)
                        {
                            iota.NeedsCommit = true;
                            iota.Value = new IotaBool(true);
                        }
                    }

                    if (iota.NeedsCommit)
                    {
                        DirectoryEntry de = new DirectoryEntry();
                        de.Path = iota.Path;
                        de.Attributes = new Dictionary<string, Iota>();
                        // A private parameter's value goes only under "privateVal", so the entry
                        // carries no "val" attribute at all.
                        if (iota.Private)
                        {
                            de.Attributes["privateVal"] = iota.Value;
                        }
                        else
                        {
                            de.Attributes["val"] = iota.Value;
                        }

                        // If a value was set, and the parameter has a private component to it
                        // (though sometimes both public and private values are represented in the same way)
                        // then submit that too.
                        if (!iota.Private && iota.PrivateValue != null)
                        {
                            de.Attributes["privateVal"] = iota.PrivateValue;
                        }

                        // If has been received (i.e. all setup pages are being updated)
                        // it must be a setting request, otherwise they might be entering some values and 
                        // not have refreshed, and may not want to change the real values.
                        if (iota.Received)
                            lSetDirList.Add(de);
                        else
                            lRequestDirList.Add(de);

                        // The flag is cleared as soon as the entry is queued, before the request
                        // result is known. A failed commit therefore leaves nothing flagged for a
                        // retry.
                        iota.NeedsCommit = false;
                    }
                }

                // Perform commit only if there are any modifications.
                if (lSetDirList.Count > 0 || lRequestDirList.Count > 0)
                {
                    (m_directoryVC as DirectoryViewVC).Request(false, lSetDirList, lRequestDirList, null,
                        new ViewRequestResultHandler((sender, result) =>
                        {
                            OnCommitDone_(result);
                        }));
                    // The result arrives later through OnCommitDone_. True only means a request
                    // was issued, not that it succeeded.
                    return true; // Indicates a commit is about to occur.
                }
            }

            return false;
        }

        private void OnCommitDone_(ViewRequestResult result)
        {
            // A failed request as a whole is reported to the user and logged. Per-server results
            // are not examined in that case.
            if (ErrorUtil.IsFailure(result.Error))
            {
                // Failing the request is Bad.
                SetupPage.ms_logger.Error($"Failed to commit change: {result.Error}");
                DialogManager.ShowModalMessageBox(Localization.GetString("SetupPageLoadingFailedText"), Localization.GetString("MainWindowTitle"), DialogManager.Buttons.Ok, DialogManager.Icon.Error);
                return;
            }

            // Validate requests may actually succeed overall, but produce error results on each server.
            // Any error result indicates the credentials are in fact not valid.
            foreach (KeyValuePair<string, Result> pair in result.Results)
            {
                // One error-severity result from any server is enough to leave validity
                // unreported. No Invalid state is sent from here; the handler is simply not
                // called.
                if (pair.Value.ContainsResultOfSeverity(Severity.Error))
                    return;
            }

            // This is reached only when the request succeeded and no server reported an error. An
            // empty Results map also lands here.
            m_updateCredentialValidityHandler?.Invoke(CredentialValidityState.Valid);
        }

        #region Internal data

        /// <summary>
        /// Every capability property below returns false when the cluster has no servers, unlike
        /// the password check in OnSelectObject_. Most require every server to have the capability,
        /// so a mixed cluster disables the option.
        /// </summary>
        public bool CanEditDomainName
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    // Every server must support ExternalAdLogin before the domain can be edited.
                    return servers.All(s => s.Caps.IsSet(ServerCap.ExternalAdLogin));
                }
                return false;
            }
        }


        public bool UseServiceAccountVisible
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    return servers.All(s => s.Caps.IsSet(ServerCap.LdapImprovedBind));
                }
                return false;
            }
        }        
        
        public bool CanUseServiceAccount
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    // A service account is offered only on servers with LdapImprovedBind that do
                    // not use ExternalAdLogin. One ExternalAdLogin server disables it for the
                    // whole cluster.
                    return servers.All(s => (s.Caps.IsSet(ServerCap.LdapImprovedBind) && !s.Caps.IsSet(ServerCap.ExternalAdLogin)));
                }
                return false;
            }
        }

        public bool NestedGroupsOptionVisible
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    return servers.All(s => s.Caps.IsSet(ServerCap.LdapSupportsNestedGroupsQuery) || s.Caps.IsSet(ServerCap.LdapSupportsNestedGroupQueryType));
                }
                return false;
            }
        }

        public bool CanSetNestedGroupsOption
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    // A server qualifies either through the nested-group query type alone, or
                    // through the older nested-groups query without ExternalAdLogin.
                    return servers.All(s => ((s.Caps.IsSet(ServerCap.LdapSupportsNestedGroupsQuery) && !s.Caps.IsSet(ServerCap.ExternalAdLogin)) || s.Caps.IsSet(ServerCap.LdapSupportsNestedGroupQueryType)));
                }
                return false;
            }
        }

        public bool LdapServerAddressUrisToolTipVisible
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    return servers.All(s => s.Caps.IsSet(ServerCap.LdapMultipleServers));
                }
                return false;
            }
        }

        public string LdapServerAddressUriLabel
        {
            get
            {
                // The plural label is used only when every server supports multiple addresses.
                // This matches the tooltip visibility.
                if (this.LdapServerAddressUrisToolTipVisible)
                    return Localization.GetString("UserAdminADUserDialogLdapServerAddressUrisLabel");
                else
                    return Localization.GetString("UserAdminADUserDialogLdapServerAddressUriLabel");
            }
        }

        public bool LdapServerAddressUriVisible
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    // The address field is shown if any server uses ExternalAdLogin. It is
                    // editable only if all of them do, as checked by CanSetupLdapServerAddressUri.
                    return servers.Any(s => s.Caps.IsSet(ServerCap.ExternalAdLogin));
                }
                return false;
            }
        }

        public bool CanSetupLdapServerAddressUri
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    return servers.All(s => s.Caps.IsSet(ServerCap.ExternalAdLogin));
                }
                return false;
            }
        }

        public bool EnableLdapsVisible
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    return servers.All(s => s.Caps.IsSet(ServerCap.LdapSupportsEnableLdaps));
                }
                return false;
            }
        }

        public bool CanSetEnableLdaps
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    return servers.All(s => s.Caps.IsSet(ServerCap.LdapSupportsEnableLdaps));
                }
                return false;
            }
        }

        public bool RequireCertificateTrustVisible
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    // Every server must support LDAPS, and at least one must use ExternalAdLogin.
                    // This is the same mixed All/Any rule as the address field.
                    return servers.All(s => s.Caps.IsSet(ServerCap.LdapSupportsEnableLdaps))
                        && servers.Any(s => s.Caps.IsSet(ServerCap.ExternalAdLogin));
                }
                return false;
            }
        }

        public bool CanSetRequireCertificateTrust
        {
            get
            {
                ClusterGid ncId = SelectedObject as ClusterGid;
                IEnumerable<IServerInfo> servers = GuiManager.Instance.SystemCatalog.GetServers(ncId);
                if (servers.Any())
                {
                    // Same condition as RequireCertificateTrustVisible, so whenever the option is
                    // visible it can also be set.
                    return servers.All(s => s.Caps.IsSet(ServerCap.LdapSupportsEnableLdaps))
                        && servers.Any(s => s.Caps.IsSet(ServerCap.ExternalAdLogin));
                }
                return false;
            }
        }

        #endregion
    }
}
