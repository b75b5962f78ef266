using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Client.ViewControls;
using Xunit;

namespace Tests.WinForms
{
    /// <summary>
    /// The site's e-mail rules (021 ExternalNotificationSetup through its EmailSetupWrapper): a rule
    /// added on 006's EmailAlertsSetupPage, named and given an address, is listed,
    /// and once committed the server's rules hold it until it is removed and committed again.
    /// </summary>
    public class EmailAlertsSetupPageTests
    {
        private const BindingFlags k_all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        private static object Member_(object o, string name, params object[] args)
        {
            FieldInfo field = o.GetType().GetField(name, k_all);
            if (field != null)
                return field.GetValue(o);
            PropertyInfo property = o.GetType().GetProperty(name, k_all);
            if (property != null)
                return property.GetValue(o);
            return o.GetType().GetMethods(k_all).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        private static string[] CommittedNames_(ServerGid server)
        {
            var vc = new RulesVC();
            vc.SelectServer(server);
            return ((IEnumerable)Member_(vc, "Rules")).Cast<object>()
                .Select(r => (string)Member_(Member_(vc, "GetRule", Member_(r, "Token")), "Name")).ToArray();
        }

        [Fact]
        public void A_rule_with_an_address_is_listed_kept_by_the_server_and_removed()
        {
            var server = (ServerGid)(Gid)new GidProtoConvert { Id = Guid.NewGuid().ToByteArray(), Type = GidType.Server };
            using (var page = (Control)Activator.CreateInstance(typeof(RulesVC).Assembly.GetType("GuiClr.Client.SetupWindows.EmailAlertsSetupPage"), true))
            {
                var vc = new RulesVC();
                vc.SelectServer(server);
                page.GetType().GetProperty("RulesVc").SetValue(page, vc);

                Member_(page, "OnRuleAddButtonClick_", null, EventArgs.Empty);
                ((TextBox)Member_(page, "m_ruleName")).Text = "Night shift";
                Member_(Member_(page, "m_ruleEmailAddresses"), "AddAddress", "guard@example.com");
                object list = Member_(page, "m_ruleList");
                Assert.Equal("Night shift", Member_(Member_(list, "SelectedItem"), "Text"));
                vc.CommitChanges(false);
                Assert.Equal(new[] { "Night shift" }, CommittedNames_(server));

                Member_(page, "OnRuleRemoveButtonClick_", null, EventArgs.Empty);
                Assert.Equal(0, Member_(list, "Count"));
                vc.CommitChanges(false);
                Assert.Empty(CommittedNames_(server));
            }
        }
    }
}
