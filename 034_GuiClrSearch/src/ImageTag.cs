/*
 * Abstract layer that only passes the facet id to TagBase.
 */
using EagleCs;

namespace GuiClr.Search
{
    public abstract class ImageTag : TagBase
    {
        protected ImageTag(string facetId) : base(facetId)
        {
        }
    }
}
