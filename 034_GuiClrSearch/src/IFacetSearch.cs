/*
 * Contract for a facet search that exposes a resource key and a support flag.
 */
namespace GuiClr.Search
{
    public interface IFacetSearch
    {
        string ResourceKey { get; }
        bool IsSupported { get; }
    }
}
