/*
 * Triggers pane built on RuleTriggersPaneBase for the server given by the uuid pointer. If
 * Construct_ throws, the constructor disposes the base before the exception leaves, releasing what
 * the base had already created. Destruct_ has no work, and Dispose forwards to the base on both
 * paths.
 */
namespace GuiClr.Client.RuleMgmt
{
    internal partial class RuleTriggersPane : RuleTriggersPaneBase
    {
        #region Construction / Destruction

        public unsafe RuleTriggersPane(Eagle.Uuid* serverUuid) : base(serverUuid)
        {
            bool bPassed = false;
            try
            {
                Construct_();
                bPassed = true;
            }
            finally
            {
                if (!bPassed)
                {
                    base.Dispose(true);
                }
            }
        }

        private void Destruct_()
        {
        }

        #endregion

        #region Implementation

        protected override void Dispose(bool b)
        {
            Destruct_();

            base.Dispose(b);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Not read or written anywhere in this class.
        /// </summary>
        private bool m_bCanUpdate;

        #endregion
    }
}
