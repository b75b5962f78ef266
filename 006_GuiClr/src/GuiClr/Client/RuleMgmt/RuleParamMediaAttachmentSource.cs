/*
 * A rule parameter with no state of its own: it builds through the base constructor, and both
 * disposal paths run its empty Cleanup_ before handing off to base.Dispose. The finally blocks
 * make sure the base disposal runs even if cleanup throws.
 */
namespace GuiClr.Client.RuleMgmt {

    internal class RuleParamMediaAttachmentSource : RuleParam
    {
        public RuleParamMediaAttachmentSource() : base()
        {
        }
        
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
