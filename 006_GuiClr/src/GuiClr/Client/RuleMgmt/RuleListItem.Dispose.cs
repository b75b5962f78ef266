namespace GuiClr.Client.RuleMgmt
{
    internal partial class RuleListItem
    {
        /// <summary>
        /// Frees the native rule record the item holds (once; the pointer is cleared).
        /// </summary>
        protected virtual unsafe void Dispose(bool b)
        {
            Module1.FreeAuto(ref m_pRule);
        }
    }
}
