/*
 * A rule parameter with no fields and no behaviour of its own beyond disposal. The constructor
 * defers to the base, and both disposal paths run the empty Cleanup_ before base.Dispose.
 */
namespace GuiClr.Client.RuleMgmt {

    internal class RuleParamUserDefinedArbitraryEventNameList : RuleParam
    {
        public RuleParamUserDefinedArbitraryEventNameList() : base()
        {
        }
        
        /// <summary>
        /// The finally blocks make sure the base disposal runs even if Destroy_ or Cleanup_ throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    Destroy_();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    Cleanup_();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        
        private void Destroy_()
        {
            Cleanup_();
        }
        
        private void Cleanup_()
        {
        }
    }
}
