/*
 * Commands that act on one appearance search result. The base class stores the result and the
 * owning panel, cast to AppearanceSearchPanel. Each subclass sets its own localized text and icon
 * and forwards Execute_ to AddMatch, RemoveMatch or RemoveResult on that panel.
 */
using System.Windows.Media;
using GuiClr.Res;
using EagleClr;

namespace GuiClr.Search
{
	public abstract class ResultCommandSearchResultAppearance : Command
	{
		protected SearchResultAppearance m_result;
		protected AppearanceSearchPanel m_parentPanel;
		/// <summary>
		/// The static icons are loaded once and shared by every command instance.
		/// </summary>
		protected static ImageSource m_imageSource = ResourceLoader.GetImageSource("TaskArrow");
		protected static ImageSource m_imageSourceRemove = ResourceLoader.GetImageSource("Remove");
		protected static ImageSource m_imageSourceAdd = ResourceLoader.GetImageSource("Add");		

		protected ResultCommandSearchResultAppearance(SearchResultAppearance result, SearchPanel parentPanel)
		{
			m_result = result;
			// The cast gives null for any other panel type; each Execute_ then does nothing.
			m_parentPanel = parentPanel as AppearanceSearchPanel;			

			// These are defaults; the subclass constructors run after this one and replace text
			// and image.
			Text = string.Empty;
			Image = m_imageSource;
		}
	}


	public class ResultCommandAddAppearanceMatch : ResultCommandSearchResultAppearance
	{

		public ResultCommandAddAppearanceMatch(SearchResultAppearance result, SearchPanel parentPanel)
			: base(result, parentPanel)
		{			
			Text = (string)Localization.GetString("!AnalyticsAppearanceSearchAddMatch");
			Image = m_imageSourceAdd;
		}

		protected override void Execute_()
		{
			// The panel makes this result the new source and searches again.
			if(m_parentPanel != null)
				m_parentPanel.AddMatch(m_result);
		}

	}

	public class ResultCommandRemoveAppearanceMatch : ResultCommandSearchResultAppearance
	{

		public ResultCommandRemoveAppearanceMatch(SearchResultAppearance result, SearchPanel parentPanel)
			: base(result, parentPanel)
		{
			Text = (string)Localization.GetString("!AnalyticsAppearanceSearchRemoveMatch");
			Image = m_imageSourceRemove;
		}

		protected override void Execute_()
		{
			if (m_parentPanel != null)
				m_parentPanel.RemoveMatch(m_result);
		}

	}

	public class ResultCommandRemoveAppearanceResult : ResultCommandSearchResultAppearance
	{

		public ResultCommandRemoveAppearanceResult(SearchResultAppearance result, SearchPanel parentPanel)
			: base(result, parentPanel)
		{			
			Text = (string)Localization.GetString("!AnalyticsAppearanceSearchRemoveResult");
			Image = m_imageSourceRemove;
		}

		protected override void Execute_()
		{
			if (m_parentPanel != null)
				m_parentPanel.RemoveResult(m_result);
		}

	}
}
