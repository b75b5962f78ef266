/*
 * Rule parameter that owns an AlarmVC handle. On the disposing path the base is disposed first and
 * the AlarmVC afterwards, inside finally, so it is released even if base disposal throws. The
 * finalizer path leaves the AlarmVC alone.
 */
namespace GuiClr.Client.RuleMgmt
{
    using NativeHandles;

    internal class RuleParamAlarmId : RuleParam
    {
        #region Implementation

        protected override void Dispose(bool b)
        {
            if (b)
            {
                try
                {
                    base.Dispose(true);
                }
                finally
                {
                    m_pAlarmVC.Dispose();
                }
            }
            else
            {
                base.Dispose(false);
            }
        }

        #endregion

        #region Fields

        private readonly AlarmVC m_pAlarmVC;

        #endregion
    }
}
