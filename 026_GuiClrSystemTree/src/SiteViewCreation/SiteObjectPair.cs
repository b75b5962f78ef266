/*
 * Pairs an original site object with its updated counterpart for recursive comparison.
 */
using GuiClr.App;

namespace GuiClr.SystemTree.SiteViewCreation
{
    public class SiteObjectPair
    {
        public SiteObject OriginalSiteObject { get; set; }
        public SiteObject UpdatedSiteObject { get; set; }
    }
}
