using Zxcvbn;

namespace GuiClr.App
{
    /// <summary>
    /// Class for evaluating and retrieving password strength
    /// </summary>
    public class PasswordStrengthEvaluator
    {
        /// <summary>
        /// Min Password Strength
        /// </summary>
        private const int k_minStrength = 0;

        /// <summary>
        /// Max Password Strength
        /// </summary>
        private const int k_maxStrength = 4;

        /// <summary>
        /// ZXCVBN min passwrord strength
        /// </summary>
        private const float k_minimumNonEmptyPasswordStrength = 0.05f;

        /// <summary>
        /// Max password length 
        /// </summary>
        private const int k_maxPasswordLengthToEvaluate = 128;

        /// <summary>
        /// Constructor
        /// </summary>
        public PasswordStrengthEvaluator()
        {
            RequiredPasswordStrength = k_minStrength;
            Password = string.Empty;
        }

        /// <summary>
        /// Required Password Strength
        /// </summary>
        public int RequiredPasswordStrength { get; set; }

        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Returns coeficient of password strength
        /// For no Password returns 0
        /// For empty Password returns 0
        /// Otherwise returned values are at least 0.05
        /// </summary>
        public float PasswordStrength
        {
            get
            {
                if (string.IsNullOrEmpty(Password))
                {
                    return 0.0f;
                }

                string pswd;
                // Only the first 128 characters are evaluated, which limits the cost of Zxcvbn on
                // very long input.
                if (Password.Length > k_maxPasswordLengthToEvaluate)
                {
                    pswd = Password.Substring(0, k_maxPasswordLengthToEvaluate);
                }
                else
                {
                    pswd = Password;
                }

                var result = s_passwordStrengthChecker.EvaluatePassword(pswd);

                // Attacker will break the password every single time
                if (result.CrackTime < 1)
                {
                    return k_minimumNonEmptyPasswordStrength;
                }

                // For example, a crack time of 10^6 gives 3, then 3/4 is 0.75; 10^8 or more gives
                // 1 or higher, because the result is not capped.
                var passwordScore = (float)(System.Math.Log10(result.CrackTime) / 2);

                // Normalize by the strength range
                return (float)System.Math.Max(
                    k_minimumNonEmptyPasswordStrength,
                    (passwordScore - k_minStrength)
                        / (k_maxStrength - k_minStrength));
            }
        }

        /// <summary>
        /// Returns if Password is strong enough
        /// </summary>
        public bool IsPasswordStrongEnough()
        {
            string pswd;
            // Unlike PasswordStrength there is no null check, so a null Password throws here.
            if (Password.Length > k_maxPasswordLengthToEvaluate)
            {
                pswd = Password.Substring(0, k_maxPasswordLengthToEvaluate);
            }
            else
            {
                pswd = Password;
            }

            return s_passwordStrengthChecker.EvaluatePassword(pswd).Score
                >= RequiredPasswordStrength;
        }

        /// <summary>
        /// Min password strength
        /// </summary>
        public static int MinimumStrength
        {
            get { return k_minStrength; }
        }

        /// <summary>
        /// Maximum password strength
        /// </summary>
        public static int MaximumStrength
        {
            get { return k_maxStrength; }
        }

        #region Private
        /// <summary>
        /// Password strength checker
        /// </summary>
        private static Zxcvbn.Zxcvbn s_passwordStrengthChecker
            = new Zxcvbn.Zxcvbn(Translation.English);
        #endregion
    }
}
