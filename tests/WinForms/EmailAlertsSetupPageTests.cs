using System;
using System.Collections;
using System.Drawing;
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
    /// added with the Add button on 006's EmailAlertsSetupPage, shown in a form, named in the editor
    /// it opens and given an address, is listed,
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
        public void A_rule_added_on_the_shown_page_with_an_address_is_listed_kept_by_the_server_and_removed()
        {
            var server = (ServerGid)(Gid)new GidProtoConvert { Id = Guid.NewGuid().ToByteArray(), Type = GidType.Server };
            using (var form = new Form { ClientSize = new Size(800, 600) })
            using (var page = (Control)Activator.CreateInstance(typeof(RulesVC).Assembly.GetType("GuiClr.Client.SetupWindows.EmailAlertsSetupPage"), true))
            {
                var vc = new RulesVC();
                vc.SelectServer(server);
                page.GetType().GetProperty("RulesVc").SetValue(page, vc);
                page.Dock = DockStyle.Fill;
                form.Controls.Add(page);
                form.Show();

                ((IButtonControl)Member_(page, "m_ruleAddButton")).PerformClick();
                var name = (TextBox)Member_(page, "m_ruleName");
                Assert.True(name.Visible && name.Width > 0 && ((Control)Member_(page, "m_ruleEmailAddresses")).Width >= name.Width);
                name.Text = "Night shift";
                Member_(Member_(page, "m_ruleEmailAddresses"), "AddAddress", "guard@example.com");
                object list = Member_(page, "m_ruleList");
                Assert.Equal("Night shift", Member_(Member_(list, "SelectedItem"), "Text"));
                vc.CommitChanges(false);
                Assert.Equal(new[] { "Night shift" }, CommittedNames_(server));

                ((IButtonControl)Member_(page, "m_ruleRemoveButton")).PerformClick();
                Assert.Equal(0, Member_(list, "Count"));
                vc.CommitChanges(false);
                Assert.Empty(CommittedNames_(server));
            }
        }
    }
}
