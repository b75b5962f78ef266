/*
 * Abstract tag that adds a settable resource key for a description.
 */
namespace GuiClr.Search
{
    public abstract class TextTag : TagBase
    {
        protected TextTag(string facetId) : base(facetId)
        {
        }

        public string DescriptionResourceKey
        {
            get;
            set;
        }
    }

}
