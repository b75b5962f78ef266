using GuiClr.App;
using Localization = EagleClr.Localization;

namespace GuiClr.Setup
{
	/// <summary>
	/// Applies the teach markers of the page's camera to its analytics (the analytics manager
	/// reports success or failure to the user).
	/// </summary>
	public class TeachCommandApply : Command
	{
		public TeachCommandApply( TeachSettings page )
			: base( () => GuiManager.Instance.AnalyticsManager.TeachApply( page.SelectedCamera ) )
		{
			Text = (string)Localization.GetString( "TeachApply" );
		}
	}

	/// <summary>
	/// Restores the camera's analytics to what it was before teaching.
	/// </summary>
	public class TeachCommandRestore : Command
	{
		public TeachCommandRestore( TeachSettings page )
			: base( () => GuiManager.Instance.AnalyticsManager.TeachRestore( page.SelectedCamera ) )
		{
			Text = (string)Localization.GetString( "TeachRestore" );
		}
	}

	/// <summary>
	/// Removes every teach marker of the page's camera.
	/// </summary>
	public class TeachCommandClearMarkers : Command
	{
		public TeachCommandClearMarkers( TeachSettings page )
			: base( () => page.TeachMarkerDeviceView.RemoveAllMarkers() )
		{
		}
	}
}
