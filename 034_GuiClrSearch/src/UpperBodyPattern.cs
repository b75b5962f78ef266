/*
 * Groups the striped and plaid upper-body pattern tags under one facet id and is never visible.
 */
namespace GuiClr.Search
{
	public class UpperBodyPattern : FacetBase
	{
		public UpperBodyPattern()
		{
			ResourceKey = "FacetSearchUpperBodyPattern";
			FacetId = "CLOTHES_UPPER_BODY_PATTERN";

			Children.Add( new UpperBodyPatternStriped(FacetId) );
			Children.Add( new UpperBodyPatternPlaid(FacetId) );
		}

		public override bool IsVisible
		{
			get { return false; }
		}
	}
}
