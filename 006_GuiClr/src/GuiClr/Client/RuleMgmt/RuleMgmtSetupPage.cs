/*
 * Rules setup page with a rule list on the left. To its right sit the selected rule's name,
 * description, enabled state and RuleControl, with edit, remove and add buttons below them.
 * DoLayout_ switches between two arrangements depending on whether a rule is selected. Teardown
 * uses the same staged try/finally order as the alarm page: it first detaches RulesChanged and
 * clears Controls, so the explicit Dispose calls handle every child.
 */
using System.Windows.Forms;
using System.Drawing;

using Drawing = System.Drawing;

using GuiClr.Client.ViewControls;
using Microsoft.Win32;
using GuiClr.Base;
using GuiClr.Base.Helpers;
using GuiClr.Client.ScheduleMgmt;

namespace GuiClr.Client.RuleMgmt
{
    partial class RuleMgmtSetupPage : SetupWindows.SetupPage
    {
        public static Image GetImage()
        {
            return ResourceLoader.GetBitmap( "Rules" );
        }

        void Destruct_()
        {
            Controls.Clear();
            m_pVC.RulesChanged -= OnRulesChanged_;
        }

        void DoLayout_()
        {
            GuiClr.Layout.Position( m_ruleListLabel, 0, 0 );
            GuiClr.Layout.Stretch( m_ruleListLabel, Patterns.Layout4.LstX );
            GuiClr.Layout.PositionBelow( m_ruleList, m_ruleListLabel );
            // The list's bottom edge lands at Patterns.Layout4.LstSelX, wherever its top ends up
            // below the label.
            GuiClr.Layout.Stretch( m_ruleList, Patterns.Layout4.LstX, Patterns.Layout4.LstSelX - m_ruleList.Top );
            // The detail column starts a large buffer to the right of the list and is aligned with
            // the list's top.
            GuiClr.Layout.Position( m_selectedRuleName, m_ruleList.Right + GuiClr.Layout.s_controlBufferLarge, m_ruleList.Top );
            GuiClr.Layout.Stretch( m_selectedRuleName, Patterns.Layout4.LabX - m_selectedRuleName.Left, 15 );
            GuiClr.Layout.PositionBelow( m_selectedRuleDescription, m_selectedRuleName );
            this.m_selectedRuleDescription.ResizeToWidth( Patterns.Layout4.LabX - m_selectedRuleDescription.Left );
            GuiClr.Layout.PositionBelow( m_selectedRuleEnabled, m_selectedRuleDescription );
            this.m_selectedRuleEnabled.ResizeToWidth( Patterns.Layout4.LabX - m_selectedRuleEnabled.Left );
            GuiClr.Layout.PositionBelowLarge( m_selectedRule, m_selectedRuleEnabled );
            // Reserves room for three stacked buttons; with a buffer of 4 and a standard height of
            // 20, this takes 72 pixels off the list's bottom.
            int buttonOffset = ( GuiClr.Layout.s_controlBuffer + GuiClr.Layout.s_standardHeight ) * 3;
            int height = m_ruleList.Bottom - buttonOffset;
            // The rule control's height runs from its top down to that reserved strip, so the
            // three buttons below it end above the list's bottom.
            GuiClr.Layout.Stretch( m_selectedRule, Patterns.Layout4.LabX - m_selectedRule.Left, height - m_selectedRule.Top );
            // SelectedIndex is -1 when nothing is selected; in that case the detail labels, the
            // rule control and the edit and remove buttons are hidden.
            if ( m_ruleList.SelectedIndex >= 0 )
            {
                m_selectedRuleName.Visible = true;
                m_selectedRuleDescription.Visible = true;
                m_selectedRuleEnabled.Visible = true;
                m_selectedRule.Visible = true;
                m_removeButton.Visible = true;
                m_editButton.Visible = true;
                // Buttons are centred in the gap between the list and the detail column. With LabX
                // 600, SelSpaceX 100 and a list right edge of 300, extraSpace is 100 and the
                // buttons sit at x 400; integer division drops any odd pixel.
                int extraSpace = ( Patterns.Layout4.LabX - Patterns.Layout4.SelSpaceX - m_ruleList.Right ) / 2;
                GuiClr.Layout.Position( m_editButton, m_ruleList.Right + extraSpace, GuiClr.Layout.Below( m_selectedRule ) );
                GuiClr.Layout.PositionBelow( m_removeButton, m_editButton );
                GuiClr.Layout.PositionBelow( m_addButton, m_removeButton );
            }
            else
            {
                m_selectedRuleName.Visible = false;
                m_selectedRuleDescription.Visible = false;
                m_selectedRuleEnabled.Visible = false;
                m_selectedRule.Visible = false;
                m_removeButton.Visible = false;
                m_editButton.Visible = false;
                int extraSpace = ( Patterns.Layout4.LabX - Patterns.Layout4.SelSpaceX - m_ruleList.Right ) / 2;
                // Without a selection only the add button remains, centred vertically in the span
                // from 0 to LstSelX.
                GuiClr.Layout.Position( m_addButton, m_ruleList.Right + extraSpace, ( Patterns.Layout4.LstSelX - GuiClr.Layout.s_standardHeight ) / 2 );
            }
        }

        void OnUserDbChanged_()
        {
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {
                try
                {
                    Destruct_();
                }
                finally
                {
                    try
                    {
                        base.Dispose( true );
                    }
                    finally
                    {
                        // Explicit disposal is needed because Destruct_ emptied Controls, so
                        // base.Dispose no longer reaches these children.
                        m_editButton.Dispose();
                        m_removeButton.Dispose();
                        m_addButton.Dispose();
                        m_ruleHolder.Dispose();
                        m_selectedRule.Dispose();
                        m_selectedRuleEnabled.Dispose();
                        m_selectedRuleDescription.Dispose();
                        m_selectedRuleName.Dispose();
                        m_ruleList.Dispose();
                        m_ruleListLabel.Dispose();
                        m_pClientSystemVC.Dispose();
                    }
                }
            }
            else
            {
                base.Dispose( false );
            }
        }

        private RulesVC m_pVC;
        private UserMgmtVC m_pUserMgmtVC;
        private ScheduleVC m_pScheduleVC;
        private readonly NativeHandles.ClientSystemHandle m_pClientSystemVC;

        private readonly Label m_ruleListLabel;
        private readonly ListBox m_ruleList;
        private readonly Base.Controls.Label m_selectedRuleName;
        private readonly Base.Controls.Label m_selectedRuleDescription;
        private readonly Base.Controls.Label m_selectedRuleEnabled;
        private readonly RuleControl m_selectedRule;

        private readonly RuleHolder m_ruleHolder;

        private readonly Base.Controls.Button m_addButton;
        private readonly Base.Controls.Button m_removeButton;
        private readonly Base.Controls.Button m_editButton;
    }
}
