/*
 * Disposes through the Dispose(bool) overload, then suppresses finalization; holds a pointer to a
 * native rule record.
 */
using System;

namespace GuiClr.Client.RuleMgmt
{
    internal partial class RuleListItem : IDisposable
    {
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private unsafe boost.RuleRecord* m_pRule;
    }
}
