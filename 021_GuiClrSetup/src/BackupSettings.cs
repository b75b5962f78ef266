/*
 * Provides an OK/Cancel setup page that collects cluster backup settings: a target server, whether
 * to encrypt, and a password. The static availability check decides whether the page is offered
 * for a selected object. Selecting an object creates a BackupSetupManager, registers it through
 * AddVC_, and lists the cluster's connected servers. On OK, Validate_ checks the password, asks
 * for a save path and copies every choice into that manager, so it depends on OnSelectObject_
 * having run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EagleClr;
using EagleCs;
using GuiClr.App;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Res;

namespace GuiClr.Setup
{
	public class BackupSettings : SetupPage
	{
		public BackupSettings()
		{
			SetupButtons = SetupButtonType.OkCancel;
		}

		/// <summary>
		/// Offers the page only for a cluster whose servers share one version and on which the user
		/// holds the BackupRestore privilege.
		/// </summary>
		protected static new bool OnSetupAvailabilityChanged_(ref SetupAvailabilityInfo info)
		{
			if (info.gid.Type != GidType.Cluster)
			{
				return false;
			}

			if (info.mixedServerVersions)
			{
				return false;
			}
			
			if (!GuiManager.Instance.PermissionsManager.IsAllowed(Privilege.BackupRestore, (ClusterGid)info.gid))
			{
				return false;
			}

			return true;
		}

		protected override void OnSelectObject_()
		{
			// Any object other than a cluster closes the page at once, leaving the manager unset.
			if (SelectedObject.Type != GidType.Cluster)
			{
				Close();
				return;
			}

			mClusterGid = this.SelectedObject.ToClusterGid;
			m_backupSetupManager = new BackupSetupManager();
			AddVC_(m_backupSetupManager);
			var systemCatalog = GuiManager.Instance.SystemCatalog;
			// Only connected servers are listed, so a disconnected server cannot be picked as the
			// backup source.
			ServerList = systemCatalog.GetServers(mClusterGid).Where(s => s.IsConnected).ToList();
			// Encryption starts switched on, so Validate_ demands a password unless the user turns
			// it off.
			UseEncryption = true;
		}

		public static ISetupPageInfo Info
		{
			get
			{
				return new SetupPageInfo<BackupSettings>(Localization.GetString("BackupSettingsTitle"), ResourceLoader.GetSvgSource("SvgIconsSetupBackupSettings"), Localization.GetString("SetupCategoryClusterGeneral"), OnSetupAvailabilityChanged_);
			}
		}
		
		protected override bool Validate_()
		{
			if (UseEncryption)
			{
				// Each failed password check clears both fields and raises PropertyChanged, so the
				// view empties its password boxes before the user retries.
				if (string.IsNullOrWhiteSpace(Password) || string.IsNullOrWhiteSpace(ConfirmPassword))
				{
					DialogManager.ShowModalMessageBox(Localization.GetString("BackupSettingsEmpty"), null, DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
					Password = string.Empty;
					ConfirmPassword = string.Empty;
					RaisePropertyChanged_("Password");
					RaisePropertyChanged_("ConfirmPassword");
					return false;
				}
				if (Password != ConfirmPassword)
				{
					DialogManager.ShowModalMessageBox(Localization.GetString("BackupSettingsNoMatch"), null, DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
					Password = string.Empty;
					ConfirmPassword = string.Empty;
					RaisePropertyChanged_("Password");
					RaisePropertyChanged_("ConfirmPassword");
					return false;
				}

				// The password must be at most 128 UTF-8 bytes, and its last character must be in
				// the listed ASCII set; "abc" is 3 bytes, ends in 'c' and passes.
				if (Encoding.UTF8.GetByteCount(Password) > 128 || !Regex.IsMatch(Password, "^.*[a-zA-Z0-9!\"#$%&'()*+,\\-.\\/:;<=>?@[\\\\\\]^_`{|}~ ]$", RegexOptions.CultureInvariant))
				{
					DialogManager.ShowModalMessageBox(Localization.GetString("BackupSettingsPasswordLimit"), null, DialogManager.Buttons.Ok, DialogManager.Icon.Warning);
					Password = string.Empty;
					ConfirmPassword = string.Empty;
					RaisePropertyChanged_("Password");
					RaisePropertyChanged_("ConfirmPassword");
					return false;
				}
			}

			// Without a selected server the page stays open and shows no message.
			if (SelectedServer == null)
			{
				return false;
			}

			var saveFileDialog = new SaveFileDialog();

			saveFileDialog.Filter = EagleCs.FilterBuilder.Build(new EagleCs.FileFilter[]
			{
				EagleCs.FileFilter.Backup,
				EagleCs.FileFilter.All
			});
			saveFileDialog.DefaultExt = "avs";
			// Suggests a name from server name and version; server "Srv1" at version "2.0" gives
			// "Srv1_2.0.avs".
			saveFileDialog.FileName = SelectedServer.Name + "_" + SelectedServer.Version + "." + saveFileDialog.DefaultExt;
			
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// The manager is filled only when the user confirms the save dialog; cancelling it
				// keeps the page open.
				m_backupSetupManager.UseEncryption = UseEncryption;
				m_backupSetupManager.EncryptionPassword = Password;
				m_backupSetupManager.FileName = saveFileDialog.FileName;
				m_backupSetupManager.ClusterGid = mClusterGid;
				m_backupSetupManager.ServerGid = SelectedServer.Id;
				return true;
			}

			return false;

		}
		
		#region IPropertyAccess

		public IServerInfo SelectedServer { get; set; }
		public List<IServerInfo> ServerList { get; private set; }
		public bool UseEncryption { get; set; }
		public string Password { get; set; }
		public string ConfirmPassword { get; set; }

		#endregion

		private BackupSetupManager m_backupSetupManager;
		private ClusterGid mClusterGid;
	}
}
