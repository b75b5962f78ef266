/*
 * Wraps one User so an editing view can bind to it. Most setters write straight to the wrapped
 * User's fields and attribute flags, but new-user passwords are held locally and copied to the
 * User only once they pass the checks in UpdatePassword_. The constructor builds a GroupViewModel
 * for each group, highlights the first, caches the cloud settings and subscribes to user and
 * cluster change events; Dispose detaches those handlers, so each proxy must be disposed.
 * Highlighting or selecting a group recomputes the effective privileges and the required password
 * strength. Validate runs the checks in a fixed order and shows a modal message at the first
 * failure.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Helpers;
using GuiClr.Configs;
using GuiClr.Controls;
using GuiClr.UserMgmt;
using GuiClr.Utils;
using StringOps = GuiClr.Utils.StringOps;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace GuiClr.Setup.UserMgmt
{
  /// <summary> Proxy for User objects. </summary>
  public class UserProxy : ProxyBase, IDisposable, IValidatable, IComparable<UserProxy>
  {
    #region Public

    /// <summary> Constructor. </summary>
    public UserProxy(UserManager userMgr, User user, IEnumerable<Group> groups, bool bNewUser)
    {
      // The group flags are set before PropertyChanged is hooked, so the initial IsSelected values
      // do not call Group_PropertyChanged_ and move the highlight during construction. A group is
      // editable only when none of the four listed group attributes is set.
      m_user = user;
      m_userMgr = userMgr;
      m_bNewUser = bNewUser;

      m_passwordStrengthEvaluator = new PasswordStrengthEvaluator();
      ClusterInfo clusterInfo = GuiManager.Instance.SystemCatalog.GetCluster(m_user.Id.ToClusterGid);
      GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_user.Id.ToClusterGid] += OnClusterInfoChanged_;
      if (clusterInfo != null && clusterInfo.ParentId != null)
      {
        m_parentInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterInfo.ParentId);
      }

      foreach (Group group in groups)
      {
        GroupViewModel groupVM = new GroupViewModel(group);
        m_groups.Add(groupVM);

        groupVM.IsEditable   = !groupVM.Group.VmsAttributes[VmsGroupAttribute.Adim] &&
                               !groupVM.Group.VmsAttributes[VmsGroupAttribute.Monitor] &&
                               !groupVM.Group.VmsAttributes[VmsGroupAttribute.System] &&
                               !groupVM.Group.VmsAttributes[VmsGroupAttribute.Locked];
        groupVM.IsSelected   = groupVM.Group.Users.Contains(m_user.Id);

        groupVM.PropertyChanged += Group_PropertyChanged_;
      }
      m_groups.Sort((x,y) => GroupProxy.GroupCompare(x.Group, y.Group));

      // Matching unsubscriptions for this handler and the ClusterInfoChanged handler are in
      // Dispose.
      m_userMgr.UserChanged[user.Id] += OnUserChanged_;

      // Assigning the highlight runs its setter, which recalculates permissions and updates the
      // password. With no groups the highlight is null and the effective privileges stay empty.
      HighlightedItem = m_groups.FirstOrDefault();
      RecalcEffectivePermissions_();

      // The cloud values are snapshotted here so ValidateGalrarelBlueSettings_ can tell later
      // whether the user actually changed them; the cache must be taken before any edit.
      CacheCloudUserValues_();
      SetUserCloudStatus_();
    }
    /// <summary>
    /// Any highlight change, including one from selecting a group, recomputes the required password
    /// strength from the joined groups, so IsPasswordWeak is raised and the pending password is
    /// pushed again.
    /// </summary>
    public GroupViewModel HighlightedItem
    {
      set { SetValue_(ref m_highlightedItem, value, () => HighlightedItem); RecalcEffectivePermissions_(); RaisePropertyChanged_(() => IsPasswordWeak); UpdatePassword_(); }
      get { return m_highlightedItem; }
    }
    public bool CanDisable
    {
      // The stored attribute holds the opposite of this property, so both the getter and the
      // setter negate it.
      get { return !m_user.VmsAttributes[VmsUserAttribute.Disablable]; }
      set { m_user.VmsAttributes[VmsUserAttribute.Disablable] = !value; }
    }
    public bool CanEditCloudUsername              { get { return !m_user.VmsAttributes[VmsUserAttribute.Unclaimed] && !m_user.VmsAttributes[VmsUserAttribute.GalrarelBlue] && IsCloudEnabled && string.IsNullOrEmpty(m_user.CloudUserid); } }
    public bool CanEditGroupMembership            { get { return !m_user.VmsAttributes[VmsUserAttribute.Adim]; } }
    public bool CanEditLoginTimeout               { get { return !m_user.VmsAttributes[VmsUserAttribute.Unclaimed] && !m_user.VmsAttributes[VmsUserAttribute.GalrarelBlue]; } }
    public bool CanEditName                       { get { return m_bNewUser; } }
    public bool CanEditPassword                   { get { return !m_user.VmsAttributes[VmsUserAttribute.Policy] && !m_user.VmsAttributes[VmsUserAttribute.GalrarelBlue] && !m_user.VmsAttributes[VmsUserAttribute.Admin] && !m_user.VmsAttributes[VmsUserAttribute.Unclaimed]; } }
    public bool CanEditUserProperties             { get { return !m_user.VmsAttributes[VmsUserAttribute.Policy] && !m_user.VmsAttributes[VmsUserAttribute.GalrarelBlue] && !m_user.VmsAttributes[VmsUserAttribute.Admin] && !m_user.VmsAttributes[VmsUserAttribute.Unclaimed]; } }
    public bool CanEnableCloud                    { get { return !m_user.VmsAttributes[VmsUserAttribute.Unclaimed] && !m_user.VmsAttributes[VmsUserAttribute.GalrarelBlue]; } }
    /// <summary>
    /// The value is trimmed before it is stored, so leading or trailing spaces do not take part in
    /// the duplicate and email checks.
    /// </summary>
    public string CloudUsername                   { get { return m_user.CloudUsername; } set { m_user.CloudUsername = value.Trim(); } }
    public string ConfirmPassword
    {
      set { m_confirmPassword = value; RaisePropertyChanged_(() => IsConfirmPasswordSet); RaisePropertyChanged_(() => IsPasswordMismatch); UpdatePassword_(); }
      get { return m_confirmPassword; }
    }
    public string DisplayName                     { get { return m_user.DisplayName; } }
    public ICommand EditPasswordCommand           { get { return new Command(OnEditPassword_); } }
    public IEnumerable EffectiveVmsObjects        { get { return m_effectiveGroupObjects; } }
    public VmsGroupPrivileges EffectiveVmsPrivileges { get { return m_effectiveGroupPrivileges; } }
    public string EmailAddress                    { get { return m_user.EmailAddress; } set { m_user.EmailAddress = value; } }
    public bool EnableInactivityTimeout           { get { return m_user.VmsAttributes[VmsUserAttribute.Timeout]; } set { m_user.VmsAttributes[VmsUserAttribute.Timeout] = value; } }
    public string FirstName                       { get { return m_user.FirstName; } set { m_user.FirstName = value; } }
    public List<GroupViewModel> Groups            { get { return m_groups; } }
    public UserGid Id                             { get { return m_user.Id; } }
    /// <summary>
    /// Each setter rebuilds the TimeSpan from the edited part and the other part, with seconds set
    /// to zero. The TimeSpan constructor normalises, so setting minutes to 90 with 1 hour gives
    /// 2:30.
    /// </summary>
    public int InactivityTimeoutHours             { get { return m_user.InactivityTimeout.Hours; } set { m_user.InactivityTimeout = new TimeSpan(value, m_user.InactivityTimeout.Minutes, 0); } }
    public int InactivityTimeoutMinutes           { get { return m_user.InactivityTimeout.Minutes; } set { m_user.InactivityTimeout = new TimeSpan(m_user.InactivityTimeout.Hours, value, 0); } }
    /// <summary>
    /// Turning cloud on with an empty cloud username copies the email address into it first.
    /// </summary>
    public bool IsCloudEnabled                    { get { return m_user.VmsAttributes[VmsUserAttribute.EnableCloud]; } set { m_user.VmsAttributes[VmsUserAttribute.EnableCloud] = value; SetDefaultEmailToCloudUsername_(value); RaisePropertyChanged_("IsCloudEnabled"); RaisePropertyChanged_("CanEditCloudUsername"); } }
    public bool IsCloudSupported                  { get { return ClusterOps.IsCloudClaimingSupported(m_user.Id.ToClusterGid, null); } }
    public bool IsConfirmPasswordSet              { get { return !string.IsNullOrEmpty(ConfirmPassword); } }
    public bool IsDeletable                       { get { return !m_user.VmsAttributes[VmsUserAttribute.Undeletable]; } }
    public bool IsDisabled                        { get { return m_user.VmsAttributes[VmsUserAttribute.TemporarilyDisabled]; } set { m_user.VmsAttributes[VmsUserAttribute.TemporarilyDisabled] = value; } }
    public bool IsNewUser                         { get { return m_bNewUser; } }
    /// <summary>
    /// Compares string values, so two null passwords count as matching.
    /// </summary>
    public bool IsPasswordMismatch                { get { return Password != ConfirmPassword; } }
    public bool IsPasswordSet                     { get { return !string.IsNullOrEmpty(Password); } }
    /// <summary>
    /// The evaluator's required strength comes from RecalcEffectivePermissions_, so this result can
    /// change when group membership or the highlight changes, even if the password stays the same.
    /// </summary>
    public bool IsPasswordWeak                    { get { return !m_passwordStrengthEvaluator.IsPasswordStrongEnough(); } }
    public bool IsPasswordTooShort
    {
      get
      {
        // Example: with a policy of 8, a password of 5 characters returns true, and an empty
        // password returns false.
        int minPasswordLength = PolicyControlSettings.GetPasswordLengthPolicy();
        // A policy length of zero or less disables the check. An unset password is left to the
        // no-password check.
        if (minPasswordLength > 0 && IsPasswordSet && Password.Length < minPasswordLength)
          return true;

        return false;
      }
    }
    public bool IsRemoteSynced              { get { return m_user.VmsAttributes[VmsUserAttribute.Unclaimed]; } }
    public bool IsUserTotpSet               { get { return m_user.VmsAttributes[VmsUserAttribute.TotpKeyExists]; } }
    public IList JoinableGroups             { get { return m_joinableGroups; } }
    public IEnumerable<Group> JoinedGroups  { get { return Groups.Where(group => group.IsSelected).Select(group => group.Group); } }
    public string LastName                  { get { return m_user.LastName; } set { m_user.LastName = value; } }
    /// <summary>
    /// Falls back to a localized "unavailable" text while no parent cluster has been found.
    /// </summary>
    public string ParentSiteName            { get { string parentName = (m_parentInfo == null) ? (string)Localization.GetString("UserGroupEditParentSiteUnavailable") : m_parentInfo.Name; return parentName; } }
    public string Password
    {
      get { return m_password; }
      // The evaluator receives each new value so that strength, weakness and mismatch can be
      // raised right away. UpdatePassword_ then copies the value to the User if it now qualifies.
      set { m_password = value; m_passwordStrengthEvaluator.Password = m_password; RaisePropertyChanged_(() => PasswordStrength); RaisePropertyChanged_(() => IsPasswordWeak); RaisePropertyChanged_(() => IsPasswordMismatch); RaisePropertyChanged_(() => IsPasswordSet); UpdatePassword_(); }
    }
    public bool PasswordNeverExpires              { get { return m_user.VmsAttributes[VmsUserAttribute.NeverExpires]; } set { m_user.VmsAttributes[VmsUserAttribute.NeverExpires] = value; } }
    /// <summary>
    /// The evaluator's strength is scaled by 100, and the cast truncates toward zero.
    /// </summary>
    public int PasswordStrength                   { get { return (int)(m_passwordStrengthEvaluator.PasswordStrength * 100); } }
    /// <summary>
    /// Whole days only, because the cast drops any fractional part of TotalDays.
    /// </summary>
    public int PasswordTimeout                    { get { return (int)m_user.PasswordTimeout.TotalDays; } set { m_user.PasswordTimeout = TimeSpan.FromDays(value); } }
    public bool RequirePasswordChange             { get { return m_user.VmsAttributes[VmsUserAttribute.ForcePasswordChange]; } set { m_user.VmsAttributes[VmsUserAttribute.ForcePasswordChange] = value; } }
    public ICommand ResetTotpCommand              { get { return new Command(OnResetTotpKey_); } }
    public UserCloudStatus UserCloudStatus        { get; set; }
    public string Username                        { get { return m_user.Username; } set { m_user.Username = value; } }
    public ClusterGid Cluster { get { return m_user.Id.ToClusterGid; } }
    public User User                              { get { return m_user; } }
    #endregion
    #region IDisposable, IComparable
    public void Dispose()
    {
      // Undoes the three kinds of subscription made in the constructor so that the manager,
      // catalog and group view models no longer call back into this proxy.
      m_userMgr.UserChanged[m_user.Id] -= OnUserChanged_;
      foreach (GroupViewModel group in Groups)
      {
        group.PropertyChanged -= Group_PropertyChanged_;
      }

      GuiManager.Instance.SystemCatalog.ClusterInfoChanged[m_user.Id.ToClusterGid] -= OnClusterInfoChanged_;

    }
    /// <summary>
    /// Compare into a meaningful display order.
    /// </summary>
    public static int UserCompare(User lhs, User rhs)
    {
      // Users sort in four tiers first: remote-synced (Unclaimed), Admin, Policy and GalrarelBlue
      // users each go after those without the flag, checked in that order. Example: an unclaimed
      // lhs against a claimed rhs returns 1 without looking at names. Within a tier, users sort by
      // display name, and equal names fall back to Id so that the order is total.
      var lhsIsRemoteSync = lhs.VmsAttributes[VmsUserAttribute.Unclaimed];
      var rhsIsRemoteSync = rhs.VmsAttributes[VmsUserAttribute.Unclaimed];
      if (lhsIsRemoteSync != rhsIsRemoteSync)
      {
        return lhsIsRemoteSync ? 1 : -1;
      }

      var lhsIsAdminUser = lhs.VmsAttributes[VmsUserAttribute.Admin];
      var rhsIsAdminUser = rhs.VmsAttributes[VmsUserAttribute.Admin];
      if (lhsIsAdminUser != rhsIsAdminUser)
      {
        return lhsIsAdminUser ? 1 : -1;
      }

      var lhsIsPolicyUser = lhs.VmsAttributes[VmsUserAttribute.Policy];
      var rhsIsPolicyUser = rhs.VmsAttributes[VmsUserAttribute.Policy];
      if (lhsIsPolicyUser != rhsIsPolicyUser)
      {
        return lhsIsPolicyUser ? 1 : -1;
      }

      var lhsIsGalrarelUser = lhs.VmsAttributes[VmsUserAttribute.GalrarelBlue];
      var rhsIsGalrarelUser = rhs.VmsAttributes[VmsUserAttribute.GalrarelBlue];
      if (lhsIsGalrarelUser != rhsIsGalrarelUser)
      {
        return lhsIsGalrarelUser ? 1 : -1;
      }

      var displayNameCompare = lhs.DisplayName.CompareTo(rhs.DisplayName);
      if (displayNameCompare == 0)
      {
        return lhs.Id.CompareTo(rhs.Id);
      }

      return displayNameCompare;
    }
    /// <summary>
    /// Delegates to UserCompare on the wrapped users, so sorting proxies gives the same order as
    /// sorting users.
    /// </summary>
    public int  CompareTo(UserProxy other) { return UserCompare(User, other.User); }
    #endregion

    #region IValidatable
    public virtual bool Validate()
    {
      // Each failing check shows one message and returns false, so only the first problem found is
      // reported.
      if (string.IsNullOrEmpty(m_user.Username))
      {
        DialogManager.ShowModalMessageBox(Localization.GetString("UserEditNoNameText"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
        return false;
      }

      // The password checks apply only to new users. The order matters: a mismatch is reported
      // before weakness, weakness before length, and an empty password comes last.
      if (m_bNewUser)
      {
        if (IsPasswordMismatch)
        {
          DialogManager.ShowModalMessageBox(Localization.GetString("PasswordMismatchErrorText"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
          return false;
        }
        else if (IsPasswordWeak)
        {
          DialogManager.ShowModalMessageBox(Localization.GetString("PasswordWeakErrorText"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
          return false;
        }
        else if (IsPasswordTooShort)
        {
          DialogManager.ShowModalMessageBox(Localization.GetString("PasswordTooShortErrorText") % PolicyControlSettings.GetPasswordLengthPolicy(), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
          return false;
        }

        if (string.IsNullOrEmpty(m_password))
        {
          DialogManager.ShowModalMessageBox(Localization.GetString("UserEditNoPasswordText"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
          return false;
        }
      }

      // Display names must be unique only among users with the same Unclaimed flag, so a
      // remote-synced user and a local user may share one. The user being edited is skipped by Id.
      foreach (User user in m_userMgr.Users)
      {
        if (user.Id != m_user.Id && user.VmsAttributes[VmsUserAttribute.Unclaimed] == m_user.VmsAttributes[VmsUserAttribute.Unclaimed] && user.DisplayName == m_user.DisplayName)
        {
          DialogManager.ShowModalMessageBox(Localization.GetString("UserEditDuplicateText"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
          return false;
        }

        // Check for duplication of Galrarel Blue usernames.
        if (user.Id != m_user.Id && !m_user.VmsAttributes[VmsUserAttribute.GalrarelBlue] && m_user.VmsAttributes[VmsUserAttribute.EnableCloud] && !user.VmsAttributes[VmsUserAttribute.ExternallyManaged] && user.VmsAttributes[VmsUserAttribute.EnableCloud] && string.Equals(user.CloudUsername, m_user.CloudUsername, StringComparison.CurrentCultureIgnoreCase))
        {
          DialogManager.ShowModalMessageBox(Localization.GetString("UserEditDuplicateCloudUsernameText"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
          return false;
        }
      }

      // An empty email address is allowed; only a non-empty one must be a valid email.
      if (!string.IsNullOrEmpty(m_user.EmailAddress) && !StringOps.IsValidEmail(m_user.EmailAddress))
      {
        DialogManager.ShowModalMessageBox(Localization.GetString("UserEditBadEmail"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
        return false;
      }

      // Having no groups is not an error in itself. The user may answer Yes to go on, and No stops
      // validation.
      if (!JoinedGroups.Any() && !DialogManager.ShowModalMessageBox(Localization.GetString("NoGroupMembershipText"), null, DialogManager.Buttons.YesNo, DialogManager.Icon.Warning))
      {
        return false;
      }

      // The config value is in minutes. Example: a minimum of 5 and a timeout of 0:03 fails, but
      // only when the inactivity timeout is enabled.
      int minInactivityTimeout = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.MinimumInactivityTimeout_m);
      if (EnableInactivityTimeout && m_user.InactivityTimeout < TimeSpan.FromMinutes(minInactivityTimeout))
      {
        DialogManager.ShowModalMessageBox(Localization.GetString("UserIdleTimeoutTooShort") % minInactivityTimeout, null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
        return false;
      }

      // Cloud checks run last and only on clusters that support cloud claiming. Their result,
      // which can include the user's Yes/No answer, becomes the result of Validate.
      if (IsCloudSupported)
      {
        return ValidateGalrarelBlueSettings_();
      }
      return true;
    }
    #endregion

    #region Cloud user values
    private void CacheCloudUserValues_()
    {
      // These cached values are the baseline for HasGalrarelBlueSettingsChanged_ and the source
      // for SetUserCloudStatus_. They are refreshed on construction and in OnUserChanged_.
      m_isCloudEnabledCache = IsCloudEnabled;
      m_cloudUsernameCache = CloudUsername;
    }
    private void SetDefaultEmailToCloudUsername_(bool value)
    {
      // Runs only when cloud is being enabled, so an existing cloud username is never overwritten,
      // and turning cloud off leaves it as it is.
      if (value && string.IsNullOrEmpty(m_user.CloudUsername))
      {
        m_user.CloudUsername = m_user.EmailAddress;
        RaisePropertyChanged_("CloudUsername");
      }
    }
    #endregion

    #region Private
    private void OnClusterInfoChanged_(ClusterInfo clusterInfo)
    {

      // The parent cluster is looked up only when the changed cluster reports a parent. Cluster is
      // raised in every case.
      if (clusterInfo != null && clusterInfo.ParentId != null)
      {
        m_parentInfo = GuiManager.Instance.SystemCatalog.GetCluster(clusterInfo.ParentId);
        RaisePropertyChanged_("ParentSiteName");
      }

      RaisePropertyChanged_("Cluster");

    }
    private void OnEditPassword_()
    {
      // The dialog is given the strength currently required by the joined groups. The chosen
      // password goes straight to the User, bypassing the local password fields and
      // UpdatePassword_.
      UserPasswordEdit userPasswordEdit = new UserPasswordEdit(m_passwordStrengthEvaluator.RequiredPasswordStrength);
      if (DialogManager.ShowModalMessageBox(userPasswordEdit, null, DialogManager.Buttons.OKCancel, DialogManager.Icon.Question))
      {
        m_user.SetPassword(userPasswordEdit.Password);
      }
    }
    private void OnJoinedGroupsChanged_(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Performs the same refresh as the HighlightedItem setter, but without changing the
      // highlight.
      RecalcEffectivePermissions_();
      RaisePropertyChanged_(() => IsPasswordWeak);
      UpdatePassword_();
    }
    private void OnResetTotpKey_()
    {
      if (DialogManager.ShowModalMessageBox(Localization.GetString("UserResetTotpConfirmationText"), null, DialogManager.Buttons.OKCancel, DialogManager.Icon.Question))
      {
        // Sets only a flag on the User after confirmation; no key is changed here.
        m_user.VmsAttributes[VmsUserAttribute.TotpResetRequired] = true;
      }
    }
    private void OnUserChanged_(User user)
    {
      // The proxy now edits the newly delivered User object. The bound properties are raised, and
      // the cloud cache is refreshed, so later change detection compares against these values
      // instead of the ones seen at construction.
      m_user = user;
      RaisePropertyChanged_("Username");
      RaisePropertyChanged_("DisplayName");
      RaisePropertyChanged_("FirstName");
      RaisePropertyChanged_("LastName");
      RaisePropertyChanged_("IsDisabled");
      RaisePropertyChanged_("EmailAddress");
      RaisePropertyChanged_("CloudUsername");
      RaisePropertyChanged_("IsCloudEnabled");
      CacheCloudUserValues_();
      SetUserCloudStatus_();
    }
    private void RecalcEffectivePermissions_()
    {
      // Privileges and objects come from the highlighted group only, not from all joined groups.
      VmsGroupPrivileges effectiveVmsPrivileges = new VmsGroupPrivileges();
      HashSet<Gid> effectiveVmsObjects = new HashSet<Gid>();

      if (HighlightedItem != null)
      {
        GroupPrivileges groupPrivileges = m_userMgr.GetGroupPrivileges(HighlightedItem.Group.Id);

        // Might be waiting on user privileges to arrive from server.
        if (groupPrivileges == null) return;

        effectiveVmsPrivileges.OrWith(groupPrivileges.VmsPrivileges);
        foreach (Gid objGid in groupPrivileges.ObjectGids)
        {
          effectiveVmsObjects.Add(objGid);
        }
      }

      m_effectiveGroupPrivileges = effectiveVmsPrivileges;
      m_effectiveGroupObjects = effectiveVmsObjects.ToList();

      RaisePropertyChanged_("EffectiveVmsPrivileges");
      RaisePropertyChanged_("EffectiveVmsObjects");

      // All() is true for an empty server list, so a cluster with no servers listed counts as
      // supporting password policies.
      bool allServersSupportPasswordPolicies = GuiManager.Instance.SystemCatalog.GetServers(m_user.Id.ToClusterGid).All(s => s.Caps[ServerCap.Version_5_10_4]);
      if (JoinedGroups != null && JoinedGroups.Any() && allServersSupportPasswordPolicies)
      {
        // Picks the joined group with the highest minimum strength; on a tie the later group is
        // kept. The value is capped at the evaluator's maximum. Example: minimums of 2 and 4 with
        // a maximum of 3 give a required strength of 3.
        Group compareGroup = JoinedGroups.Aggregate((g1,g2) => (g1.MinimumPasswordStrength > g2.MinimumPasswordStrength) ? g1 : g2);
        m_passwordStrengthEvaluator.RequiredPasswordStrength = Math.Min((int)compareGroup.MinimumPasswordStrength, PasswordStrengthEvaluator.MaximumStrength);
      }
      else
      {
        m_passwordStrengthEvaluator.RequiredPasswordStrength = PasswordStrengthEvaluator.MinimumStrength;
      }
    }
    private void SetUserCloudStatus_()
    {
      // Uses the cached enabled flag rather than the live one, so the status shows the last loaded
      // state and not unsaved edits. With no cloud user id the status is Registering; with one,
      // the GalrarelBlue attribute decides between confirmed and unconfirmed.
      if (m_isCloudEnabledCache)
      {
        if (string.IsNullOrEmpty(CloudUserId_))
          UserCloudStatus = UserCloudStatus.Registering;
        else
          UserCloudStatus = m_user.VmsAttributes[VmsUserAttribute.GalrarelBlue] ? UserCloudStatus.RegisteredConfirmed : UserCloudStatus.RegisteredUnconfirmed;
      }
      else
      {
        UserCloudStatus = UserCloudStatus.Disabled;
      }
      RaisePropertyChanged_("UserCloudStatus");
    }
    private void UpdatePassword_()
    {
      // Only new users take a password from these fields. While the two entries differ or the
      // password is weak, the User keeps whatever password it was last given.
      if (m_bNewUser && m_password == m_confirmPassword && !IsPasswordWeak)
      {
        User.SetPassword(m_password);
      }
    }
    /// <summary>
    /// Validates Galrarel Blue Possible Combinations. Returns true if ok, or if user chooses to proceed.
    /// </summary>
    /// <returns>True if valid</returns>
    private bool ValidateGalrarelBlueSettings_()
    {
      // A cloud username is required only while cloud is enabled, but a non-empty one must be a
      // valid email even when cloud is off.
      if (IsCloudEnabled && string.IsNullOrEmpty(m_user.CloudUsername))
      {
        DialogManager.ShowModalMessageBox(Localization.GetString("UserEditCloudUsernameRequired"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
        return false;
      }

      if (!string.IsNullOrEmpty(m_user.CloudUsername) && !StringOps.IsValidEmail(m_user.CloudUsername))
      {
        DialogManager.ShowModalMessageBox(Localization.GetString("UserEditBadCloudUsername"), null, DialogManager.Buttons.OK, DialogManager.Icon.Information);
        return false;
      }

      // Show an informative confirmation mesage if a usable change has been made.
      if (HasGalrarelBlueSettingsChanged_)
      {
        if (IsCloudEnabled)
        {
          // The user's Yes or No becomes the validation result, so answering No keeps the dialog
          // from saving.
          return DialogManager.ShowModalMessageBox(Localization.GetString("UserEditRegisterCloudUsername") % CloudUsername, null, DialogManager.Buttons.YesNo, DialogManager.Icon.Information);
        }
        else
        {
          return DialogManager.ShowModalMessageBox(Localization.GetString("UserEditDisableCloudUsername"), null, DialogManager.Buttons.YesNo, DialogManager.Icon.Information);
        }
      }

      // No confirmation is shown when the cloud settings match the cached baseline.
      return true;
    }
    private void Group_PropertyChanged_(object sender, PropertyChangedEventArgs e)
    {
      GroupViewModel groupVM;
      if ((groupVM = sender as GroupViewModel) != null)
      {
        // Selecting or deselecting a group also highlights it, which runs the full refresh in the
        // HighlightedItem setter. Other property changes are ignored.
        if (e.PropertyName == "IsSelected")
        {
          HighlightedItem = groupVM;
        }
      }
    }
    #endregion

    #region Private data
    private string CloudUserId_ { get { return m_user.CloudUserid; } }
    private bool HasGalrarelBlueSettingsChanged_ { get { return (m_isCloudEnabledCache != IsCloudEnabled || !string.Equals(m_cloudUsernameCache, CloudUsername, StringComparison.CurrentCultureIgnoreCase)); } }
    private bool m_bNewUser;
    private string m_cloudUsernameCache;
    private bool m_isCloudEnabledCache;
    private List<Gid> m_effectiveGroupObjects = new List<Gid>();
    private VmsGroupPrivileges m_effectiveGroupPrivileges = new VmsGroupPrivileges();
    private readonly List<GroupViewModel> m_groups = new List<GroupViewModel>();
    private List<Group> m_joinableGroups = new List<Group>();
    private ClusterInfo m_parentInfo;
    /// <summary>
    /// Typed password and confirmation for a new user. They are copied to the User only through
    /// UpdatePassword_.
    /// </summary>
    private string m_password;
    private string m_confirmPassword;
    private readonly int m_passwordStrength;
    private PasswordStrengthEvaluator m_passwordStrengthEvaluator;
    /// <summary>
    /// Replaced whenever UserChanged fires for this user's Id, so members always read the latest
    /// delivered User.
    /// </summary>
    private User m_user;
    private UserManager m_userMgr;
    private GroupViewModel m_highlightedItem;
    #endregion
  }
}
