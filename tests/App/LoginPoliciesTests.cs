using System;
using System.Collections.Generic;
using GuiClr.App.Helpers;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The site login tab offers the cloud (ACS) login and the password rules from the login
    /// policies, which the machine's settings decide before the user's.
    /// </summary>
    public class LoginPoliciesTests
    {
        private sealed class Settings : IRegistryHelper
        {
            public readonly Dictionary<string, int> Machine = new Dictionary<string, int>();
            public readonly Dictionary<string, int> User = new Dictionary<string, int>();
            public bool MachineFails;

            public int GetRegistryValueLocalMachine(string name, int defaultValue)
            {
                if (MachineFails) throw new UnauthorizedAccessException(name);
                return Machine.TryGetValue(name, out var value) ? value : defaultValue;
            }

            public int GetRegistryValue(string name, int defaultValue) =>
                User.TryGetValue(name, out var value) ? value : defaultValue;

            public string LastExportImportPath => throw new NotSupportedException();
            public string Locale => throw new NotSupportedException();
            public string GetRegistryValue(string name, string defaultValue) => throw new NotSupportedException();
            public string GetRegistryValue(string name) => throw new NotSupportedException();
            public bool GetRegistryValue(string name, bool defaultValue) => throw new NotSupportedException();
            public TEnum GetRegistryValue<TEnum>(string name, TEnum defaultValue) where TEnum : struct, IComparable, IFormattable, IConvertible => throw new NotSupportedException();
            public float GetRegistryValue(string name, float defaultValue) => throw new NotSupportedException();
            public string GetRegistryValueLocalMachine(string name, string defaultValue) => throw new NotSupportedException();
            public bool GetRegistryValueLocalMachine(string name, bool defaultValue) => throw new NotSupportedException();
            public void RemoveRegistryValue(string name) => throw new NotSupportedException();
            public void SetRegistryValue(string name, string value) => throw new NotSupportedException();
            public void SetRegistryValue(string name, bool value) => throw new NotSupportedException();
            public void SetRegistryValue(string name, float value) => throw new NotSupportedException();
            public void SetRegistryValue(string name, int value) => throw new NotSupportedException();
            public void SetRegistryValue<TEnum>(string name, TEnum value) where TEnum : struct, IComparable, IFormattable, IConvertible => throw new NotSupportedException();
            public bool SetRegistryValueLocalMachine(string name, string value) => throw new NotSupportedException();
            public bool SetRegistryValueLocalMachine(string name, bool value) => throw new NotSupportedException();
        }

        [Fact]
        public void The_machine_policy_wins_an_unset_or_unreadable_one_falls_to_the_user_and_then_to_local()
        {
            var settings = new Settings();
            PolicyControlSettings.SetRegistryHelper(settings);
            Assert.Equal(LoginPolicies.Local, PolicyControlSettings.GetLoginPolicyValue());

            settings.User["LoginControlPolicy"] = (int)(LoginPolicies.Local | LoginPolicies.Cloud);
            Assert.True(PolicyControlSettings.GetLoginPolicyValue().HasFlag(LoginPolicies.ACS));

            settings.Machine["LoginControlPolicy"] = (int)LoginPolicies.Local;
            Assert.False(PolicyControlSettings.GetLoginPolicyValue().HasFlag(LoginPolicies.ACS));

            settings.MachineFails = true;
            Assert.True(PolicyControlSettings.GetLoginPolicyValue().HasFlag(LoginPolicies.ACS));
        }

        [Fact]
        public void A_machine_password_length_of_zero_still_wins_over_the_user_one()
        {
            var settings = new Settings();
            PolicyControlSettings.SetRegistryHelper(settings);
            Assert.Equal(0, PolicyControlSettings.GetPasswordLengthPolicy());

            settings.User["MinimumPasswordLength"] = 12;
            Assert.Equal(12, PolicyControlSettings.GetPasswordLengthPolicy());

            settings.Machine["MinimumPasswordLength"] = 0;
            Assert.Equal(0, PolicyControlSettings.GetPasswordLengthPolicy());
        }
    }
}
