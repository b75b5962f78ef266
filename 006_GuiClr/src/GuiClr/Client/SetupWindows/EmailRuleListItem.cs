/*
 * A list view text item that owns a native rule record through NativeRuleHandle. Setting Rule
 * shows the rule's name as the item text and assigns the given record into the owned one. Dispose
 * frees that owned record.
 */
using System;
using GuiClr.Base.Controls;
using NativeHandles;

namespace GuiClr.Client.SetupWindows
{
    internal class EmailRuleListItem : ListViewTextItem, IDisposable
    {
        private readonly NativeRuleHandle m_pRule = new NativeRuleHandle();

        public sealed override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public unsafe boost.RuleRecord* Rule
        {
            // This returns the item's own record, not the pointer last passed to the setter.
            get => m_pRule.GetRef();
            set
            {
                Text = NativeHandles.StringOps.StdStringToSystemString(Module1.ToStdString(Module1.GetRuleName(value)));
                Module1.AssignRule(m_pRule.GetRef(), value);
            }
        }

        public void ResetRuleState()
        {
        }

        protected new virtual void Dispose(bool b)
        {
            if (b)
            {
                m_pRule.Dispose();
            }
        }
    }
}
