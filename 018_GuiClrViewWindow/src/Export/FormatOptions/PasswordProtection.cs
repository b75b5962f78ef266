/*
 * Backs the export's password-protection options: the protection switch, the password and its
 * confirmation, a strength score, and an identity-data checkbox that follows the switch. The
 * password setters feed a strength evaluator and re-announce the derived flags. Validation runs
 * through IsPasswordValid, which shows an error dialog and clears both fields when the input is
 * rejected. Save stores only the switch state in the registry.
 */
using System.Linq.Expressions;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Helpers;
using GuiClr.Controls;

namespace GuiClr.ViewWindow.Export.FormatOptions
{
    /// <summary>
    /// Enables the user to encrypt the file with a password of their choice.
    /// </summary>
    public class PasswordProtection : FormatOptionsBase, IPasswordProtection
    {
        #region Constants

        /// <summary>
        /// Validation rejects passwords longer than this.
        /// </summary>
        private const int k_maxPasswordLength = 512;
        private const string k_regPasswordProtect = "ExportPasswordProtect";
        #endregion

        #region Member Variables

        private readonly PasswordStrengthEvaluator m_exportPasswordStrengthEvaluator;
        private string m_exportConfirmPassword;
        private string m_exportPassword;
        private int m_exportPasswordStrength;
        private bool m_isIdentityDataEnabled;
        private bool m_isIdentityDataChecked;
        private bool m_isPasswordProtectionChecked;
        #endregion

        #region Constructor, Destructor

        public PasswordProtection(IGuiManagerBase guiManager = null, IRegistryHelper registryHelper = null) : base(guiManager, registryHelper)
        {
            m_exportPasswordStrengthEvaluator = new PasswordStrengthEvaluator();
            // Starts from the stored registry setting, with false passed as the default. Through
            // the setter, this also sets both identity-data flags to the same value.
            IsPasswordProtectionChecked = GetDefaultProtection_();
        } 

        #endregion

        #region Methods

        public override void Save()
        {
            m_registryHelper?.SetRegistryValue(k_regPasswordProtect, m_isPasswordProtectionChecked);
        }

        #endregion

        #region Properties

        public bool IsIdentityDataEnabled
        {
            get { return m_isIdentityDataEnabled; }
            set { SetValue_(ref m_isIdentityDataEnabled, value, () => IsIdentityDataEnabled); }
        }

        public bool IsIdentityDataChecked
        {
            get { return m_isIdentityDataChecked; }
            set { SetValue_(ref m_isIdentityDataChecked, value, () => IsIdentityDataChecked); }
        }

        public string ExportConfirmPassword
        {
            get { return m_exportConfirmPassword; }
            set
            {
                // The dependent flags are announced on every assignment, even when the value is
                // unchanged.
                SetValue_(ref m_exportConfirmPassword, value, () => ExportConfirmPassword);
                RaisePropertyChanged_(() => IsExportConfirmPasswordSet);
                RaisePropertyChanged_(() => IsPasswordMismatch);
            }
        }

        public string ExportPassword
        {
            get { return m_exportPassword; }
            set
            {
                SetValue_(ref m_exportPassword, value, () => ExportPassword);
                m_exportPasswordStrengthEvaluator.Password = m_exportPassword;
                // Strength is the evaluator's score times 100, truncated to an int; for example,
                // 0.456 gives 45.
                ExportPasswordStrength = (int)(m_exportPasswordStrengthEvaluator.PasswordStrength * 100);
                RaisePropertyChanged_(() => IsPasswordMismatch);
                RaisePropertyChanged_(() => IsExportPasswordSet);
            }
        }

        public int ExportPasswordStrength
        {
            get { return m_exportPasswordStrength; }
            set { SetValue_(ref m_exportPasswordStrength, value, () => ExportPasswordStrength); }
        }

        public bool IsExportConfirmPasswordSet
        {
            get
            {
                return !string.IsNullOrEmpty(ExportConfirmPassword);
            }
        }

        public bool IsExportPasswordSet
        {
            get
            {
                return !string.IsNullOrEmpty(ExportPassword);
            }
        }

        public bool IsPasswordMismatch
        {
            get
            {
                // Plain string inequality, so null against an empty string counts as a mismatch.
                return ExportPassword != ExportConfirmPassword;
            }
        }

        public bool IsPasswordProtectionChecked
        {
            get { return m_isPasswordProtectionChecked; }
            set
            {
                SetValue_(ref m_isPasswordProtectionChecked, value, () => IsPasswordProtectionChecked);
                // Strength is recomputed only when protection is on and a password exists. Turning
                // protection off, or having no password, sets the strength to 0.
                if (IsPasswordProtectionChecked && ExportPassword != null)
                {
                    m_exportPasswordStrengthEvaluator.Password = ExportPassword;
                    ExportPasswordStrength = (int)(m_exportPasswordStrengthEvaluator.PasswordStrength * 100);
                    RaisePropertyChanged_(() => IsPasswordMismatch);
                }
                else
                {
                    ExportPasswordStrength = 0;
                }

                // The identity-data option follows the switch: turning protection off unchecks and
                // disables it, and turning it on checks and enables it.
                IsIdentityDataChecked = value;
                IsIdentityDataEnabled = value;
            }
        }

        public bool IsPasswordValid
        {
            get
            {
                // Reading this property can show a modal error dialog and clear both passwords.
                return ValidateExportPassword_();
            }
        }

        #endregion

        #region Imp

        private bool GetDefaultProtection_()
        {
            return m_registryHelper.GetRegistryValue(k_regPasswordProtect, false);
        }

        /// <summary>
        /// Clears both fields after a rejected entry. Through their setters, this also recomputes
        /// strength and re-announces the set and mismatch flags.
        /// </summary>
        private void ResetPassword_()
        {
            ExportPassword = string.Empty;
            ExportConfirmPassword = string.Empty;
            RaisePropertyChanged_(() => ExportPassword);
            RaisePropertyChanged_(() => ExportConfirmPassword);
        }

        private bool ValidateExportPassword_()
        {
            // With protection off, any password state is accepted and no dialog appears.
            if (!IsPasswordProtectionChecked)
            {
                return true;
            }

            var localizationKey = string.Empty;

            // Checks run in order and the first failure wins: an empty field, then a mismatch,
            // then a length over 512. For example, two matching 600-character passwords give the
            // length error.
            if(string.IsNullOrEmpty(ExportPassword) || string.IsNullOrEmpty(ExportConfirmPassword))
            {
                localizationKey = "BackupSettingsEmpty";
            }
            else if(ExportPassword != ExportConfirmPassword)
            {
                localizationKey = "BackupSettingsNoMatch";
            }
            else if(ExportPassword.Length > k_maxPasswordLength)
            {
                localizationKey = "ExportPasswordLengthError";
            }

            if(!string.IsNullOrEmpty(localizationKey))
            {
                // Shows the matching localized error, clears both fields and reports failure.
                DialogManager.ShowModalMessageBox(Localization.GetString(localizationKey), null, DialogManager.Buttons.Ok,
                DialogManager.Icon.Error);
                ResetPassword_();
                return false;
            }

            return true;
        }
        #endregion
    }
}
