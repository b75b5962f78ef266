/*
 * Visitor contract whose Visit receives a TagBase; IFacetSearchAcceptsVisitor.Accept takes it.
 */
namespace GuiClr.Search
{
    public interface IFacetTagVisitor
    {
        void Visit(TagBase vistor);
    }
}
