/*
 * Rule parameter subclass with an empty constructor; its Dispose(bool) only forwards to RuleParam
 * and adds no cleanup of its own.
 */
namespace GuiClr.Client.RuleMgmt
{
    internal class RuleParamAlarmAckPermission : RuleParam
    {
        #region Construction / Destruction

        public RuleParamAlarmAckPermission()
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
