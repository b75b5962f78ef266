/*
 * Backs a password and confirmation entry form: setting Password feeds the text to a
 * PasswordStrengthEvaluator, stores the strength times 100 as an integer and raises change
 * notifications for the derived flags, which are computed on each read. Validate checks empty,
 * mismatch, weak and too-short in that order and shows a localized modal message for the first
 * failure only.
 */
using GuiClr.App.Helpers;
using GuiClr.Controls;
using EagleClr;
using System.Text;

namespace GuiClr.App
{
    public class UserPasswordEdit : ProxyBase, IValidatable
    {
        private int m_passwordStrength;
        private string m_message;
        private string m_confirmPassword;
        private string m_password;
        protected PasswordStrengthEvaluator m_passwordStrengthEvaluator;

        public string Password
        {
            get => m_password;
            set
            {
                m_password = value;
                m_passwordStrengthEvaluator.Password = m_password;
                // The fractional strength is scaled and truncated: 0.427 becomes 42 and an empty
                // password 0.
                PasswordStrength = (int)(m_passwordStrengthEvaluator.PasswordStrength * 100);
                // The derived flags have no setters of their own, so this setter raises their
                // notifications.
                RaisePropertyChanged_(() => IsPasswordWeak);
                RaisePropertyChanged_(() => IsPasswordMismatch);
                RaisePropertyChanged_(() => IsPasswordSet);
            }
        }

        public string ConfirmPassword
        {
            get => m_confirmPassword;
            set
            {
                m_confirmPassword = value;
                RaisePropertyChanged_(() => IsConfirmPasswordSet);
                RaisePropertyChanged_(() => IsPasswordMismatch);
            }
        }

        public string Message
        {
            get => m_message;
            set
            {
                m_message = value;
                RaisePropertyChanged_(() => Message);
            }
        }

        public bool IsPasswordWeak => !m_passwordStrengthEvaluator.IsPasswordStrongEnough();

        /// <summary>
        /// A plain string comparison, so a null confirmation against an empty password also counts
        /// as a mismatch.
        /// </summary>
        public bool IsPasswordMismatch => Password != ConfirmPassword;

        public bool IsPasswordTooShort
        {
            get
            {
                // A policy of zero or less turns the length check off; with 8, a 6-character
                // password is too short.
                int minPasswordLength = PolicyControlSettings.GetPasswordLengthPolicy();
                if (minPasswordLength > 0 && Password.Length < minPasswordLength)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsPasswordSet => !string.IsNullOrEmpty(Password);

        public bool IsConfirmPasswordSet => !string.IsNullOrEmpty(ConfirmPassword);

        public int PasswordStrength
        {
            get => m_passwordStrength;
            set
            {
                m_passwordStrength = value;
                RaisePropertyChanged_(() => PasswordStrength);
            }
        }

        /// <summary>
        /// Order decides which single message the user sees; since empty is checked first, the
        /// later checks always run on a non-null Password.
        /// </summary>
        public virtual bool Validate()
        {
            if (!IsPasswordSet)
            {
                DialogManager.ShowModalMessageBox(
                  Localization.GetString("PasswordEmptyErrorText"));
                return false;
            }
            if (IsPasswordMismatch)
            {
                DialogManager.ShowModalMessageBox(
                  Localization.GetString("PasswordMismatchErrorText"));
                return false;
            }
            else if (IsPasswordWeak)
            {
                DialogManager.ShowModalMessageBox(
                 Localization.GetString("PasswordWeakErrorText"));
                return false;
            }
            else if (IsPasswordTooShort)
            {
                DialogManager.ShowModalMessageBox(
                   Localization.GetString("PasswordTooShortErrorText") %
                   PolicyControlSettings.GetPasswordLengthPolicy());
                return false;
            }

            return true;
        }

        public UserPasswordEdit(int minPasswordStrength)
        {
            m_passwordStrengthEvaluator = new PasswordStrengthEvaluator();
            // The required value is compared with the evaluator's score, so 0 accepts every
            // password.
            m_passwordStrengthEvaluator.RequiredPasswordStrength = minPasswordStrength;
        }
    }
}
