/*
 * Pairs an activity type with its display text, rank and description, and shows only the text when
 * converted to a string.
 */
namespace GuiClr.ImagePanel
{
	public class ActivityTypeTranslation
	{
		public ActivityType Activity { get; set; }
		public string Text { get; set; }
		public int Rank { get; set; }
		public string Description { get; set; }

		public override string ToString()
		{
			return Text;
		}
	}
}
