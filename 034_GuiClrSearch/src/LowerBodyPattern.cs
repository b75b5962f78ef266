/*
 * Groups the striped and plaid lower-body pattern tags under one facet id, and always reports
 * itself as not visible.
 */
namespace GuiClr.Search
{
	public class LowerBodyPattern : FacetBase
	{
		public LowerBodyPattern()
		{
			ResourceKey = "FacetSearchLowerBodyPattern";
			FacetId = "CLOTHES_LOWER_BODY_PATTERN";

			Children.Add( new LowerBodyPatternStriped( FacetId ) );
			Children.Add( new LowerBodyPatternPlaid( FacetId ) );
		}

		public override bool IsVisible
		{
			get { return false; }
		}
	}
}
