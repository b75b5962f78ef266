/*
 * Contract for facet search items that a tag visitor can visit.
 */
namespace GuiClr.Search
{
    public interface IFacetSearchAcceptsVisitor
    {
        void Accept(IFacetTagVisitor visitor);
        bool IsSupported { get; }
    }
}
