/*
 * Rule parameter subclass with nothing to set up or release; Dispose(bool) hands straight to the
 * RuleParam base implementation.
 */
namespace GuiClr.Client.RuleMgmt
{
    internal class RuleParamDigitalOutputList : RuleParam
    {
        #region Construction / Destruction

        public RuleParamDigitalOutputList()
        {
        }

        #endregion

        #region Implementation

        protected override void Dispose(bool b)
        {
            base.Dispose(b);
        }

        #endregion
    }
}
