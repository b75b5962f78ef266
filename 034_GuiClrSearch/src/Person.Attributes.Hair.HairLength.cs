/*
 * Hair length facet "HAIR_LENGTH_TYPE" with bald, short and long tags.
 */
namespace GuiClr.Search
{
    public class HairLength : FacetBase
    {
        public HairLength() 
        {
            ResourceKey = "FacetSearchHairLength";
            FacetId = "HAIR_LENGTH_TYPE";
            Children.Add(new HairLengthBald(FacetId));
            Children.Add(new HairLengthShort(FacetId));
            Children.Add(new HairLengthLong(FacetId));
        }

        /// <summary>
        /// Overrides FacetBase so this facet is never shown.
        /// </summary>
        public override bool IsVisible 
        { 
            get { return false; }
        }
    }
}
