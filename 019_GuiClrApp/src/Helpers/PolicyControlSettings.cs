/*
 * Reads the login policy and the minimum password length from registry values under the "Login"
 * subpath. Each read is tried first through GetRegistryValueLocalMachine, and then through
 * GetRegistryValue when the first gives only the sentinel. Exceptions from either read are logged
 * at debug level and treated as a missing value.
 */
using System;
using EagleClr;

namespace GuiClr.App.Helpers
{
    public static class PolicyControlSettings
    {
        public static readonly string k_LoginControlSubPath = "Login";

        public static readonly string k_LoginControlPolicyKey = "LoginControlPolicy";

        public static readonly string k_PasswordLengthPolicyKey = "MinimumPasswordLength";

        private static readonly int k_defaultPasswordLengthValue = 0;

        private static readonly Logger m_logger = new Logger("GuiClr.App.Helpers");

        /// <summary>
        /// The helper is static and shared by every caller; SetRegistryHelper replaces it for all
        /// later reads.
        /// </summary>
        private static IRegistryHelper m_loginRegHelper = new RegistryHelper(k_LoginControlSubPath);
        public static void SetRegistryHelper(IRegistryHelper helper)
        {
            m_loginRegHelper = helper;
        }
        public static LoginPolicies GetLoginPolicyValue()
        {
            var val = 0;
            //try to use local machine first
            try
            {
                val = m_loginRegHelper.GetRegistryValueLocalMachine(k_LoginControlPolicyKey, 0);
            }
            catch (Exception e)
            {
                m_logger.Debug("Could not get LM Login Policy, {0}", e.Message);
            }

            // Zero is both the default and the "unset" marker, so a stored 0 from the first read
            // still leads to the second read.
            if (val == 0)
            {
                try
                {
                    val = m_loginRegHelper.GetRegistryValue(k_LoginControlPolicyKey, 0);
                }
                catch (Exception e)
                {
                    m_logger.Debug("Could not get CU Login Policy, {0}", e.Message);
                }
            }

            if (val != 0)
            {
                // Any non-zero integer is cast to LoginPolicies, including values that match no
                // defined member.
                return (LoginPolicies) val;
            }

            // When neither read yields a non-zero value, the policy falls back to Local.
            return LoginPolicies.Local;
        }

        public static int GetPasswordLengthPolicy()
        {
            var val = -1;

            //try to use local machine first
            try
            {
                val = m_loginRegHelper.GetRegistryValueLocalMachine(k_PasswordLengthPolicyKey, -1);
            }
            catch (Exception e)
            {
                m_logger.Debug("Could not get LM Password Length Policy, {0}", e.Message);
            }

            // Here -1 marks "unset", so a stored 0 is a real value and stops the second read.
            if (val == -1)
            {
                try
                {
                    val = m_loginRegHelper.GetRegistryValue(k_PasswordLengthPolicyKey, -1);
                }
                catch (Exception e)
                {
                    m_logger.Debug("Could not get CU Password Length Policy, {0}", e.Message);
                }
            }

            if (val != -1)
            {
                return val;
            }

            // With neither read set, the minimum length becomes 0; if only the second read finds
            // 8, the method returns 8.
            return k_defaultPasswordLengthValue;
        }
    }
}
