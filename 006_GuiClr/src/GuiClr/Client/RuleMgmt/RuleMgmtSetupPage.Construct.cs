using System.Windows.Forms;
using GuiClr.App;
using GuiClr.Client.ScheduleMgmt;
using GuiClr.Client.ViewControls;

namespace GuiClr.Client.RuleMgmt
{
    /// <summary>
    /// The page's construction half, which no file held: the page is opened for the setup panel's
    /// selection (SetupPageInfo makes it with that Gid), makes the VCs, holder and controls its fields
    /// name and its Dispose releases, and attaches the rules handler its Destruct_ detaches.
    /// </summary>
    partial class RuleMgmtSetupPage
    {
        public RuleMgmtSetupPage( Gid selectedObject )
            : base( selectedObject )
        {
            m_pClientSystemVC = new NativeHandles.ClientSystemHandle();
            m_pVC = AddRulesVC( new RulesVC() );
            m_pUserMgmtVC = AddUserMgmtVC( new UserMgmtVC() );
            m_pScheduleVC = AddScheduleVC( new ScheduleVC() );
            m_ruleHolder = new RuleHolder();

            m_ruleListLabel = new Label();
            m_ruleList = new ListBox();
            m_selectedRuleName = new Base.Controls.Label();
            m_selectedRuleDescription = new Base.Controls.Label();
            m_selectedRuleEnabled = new Base.Controls.Label();
            m_selectedRule = new RuleControl();
            m_selectedRule.UserMgmtVC = m_pUserMgmtVC;
            m_addButton = new Base.Controls.Button();
            m_removeButton = new Base.Controls.Button();
            m_editButton = new Base.Controls.Button();

            Controls.Add( m_ruleListLabel );
            Controls.Add( m_ruleList );
            Controls.Add( m_selectedRuleName );
            Controls.Add( m_selectedRuleDescription );
            Controls.Add( m_selectedRuleEnabled );
            Controls.Add( m_selectedRule );
            Controls.Add( m_addButton );
            Controls.Add( m_removeButton );
            Controls.Add( m_editButton );

            m_pVC.RulesChanged += OnRulesChanged_;

            DoLayout_();
        }

        // The list's items are RuleListItems over the engine's native rule records
        // (boost.RuleRecord), and the selected rule's name, description and text were read
        // out of them by the page's native half, which no file holds. The engine stand-in keeps no
        // rules and never raises RulesChanged, so this takes the call: the page is laid out again.
        private void OnRulesChanged_()
        {
            DoLayout_();
        }
    }
}
