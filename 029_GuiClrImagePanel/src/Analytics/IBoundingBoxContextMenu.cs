using GuiClr.App;

namespace GuiClr.ImagePanel.Analytics
{
	/// <summary>
	/// Interface for the BoundingBoxContextMenu.
	/// </summary>
	public interface IBoundingBoxContextMenu
	{
		/// <summary> Handles the teach by instance true command. </summary>
		Command TeachByExampleTrueCommand { get; }
		/// <summary> Handles the teach by instance false command. </summary>
		Command TeachByExampleFalseCommand { get; }
		/// <summary> Handles the teach by instance unused command. </summary>
		Command TeachByExampleUnusedCommand { get; }
		/// <summary> Handles the appearance search before command. </summary>
		Command AppearanceSearchBeforeCommand { get; }
		/// <summary> Handles the appearance search after command. </summary>
		Command AppearanceSearchAfterCommand { get; }
		/// <summary> Handles the appearance search advanced command. </summary>
		Command AppearanceSearchAdvancedCommand { get; }

		/// <summary> Whether this control can show teach by example. </summary>
		bool CanShowTeachByExample();
		/// <summary> Whether this control can show appearance search. </summary>
		bool CanShowAppearanceSearch(ClassifiedObjectBoundingBoxInfo boundingBoxInfo);
		/// <summary> Show the context menu on this control. </summary>
		void Show();
	}
}
