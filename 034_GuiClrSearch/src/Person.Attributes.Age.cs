/*
 * Age facet "AGE_TYPE" offering two tags, child and adult.
 */
namespace GuiClr.Search
{
    public class Age : FacetBase
    {
        public Age()
        {
            ResourceKey = "FacetSearchAge";
            FacetId = "AGE_TYPE";
            Children.Add(new AgeChild(FacetId));
            Children.Add(new AgeAdult(FacetId));
        }
    }
}
