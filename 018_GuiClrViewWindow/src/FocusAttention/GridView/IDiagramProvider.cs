namespace GuiClr.ViewWindow.FocusAttention.GridView
{
   /// <summary>
   /// Exposes the docked state, focus changes and overview sizing that the diagram host listens to
   /// and binds against.
   /// </summary>
   public interface IDiagramProvider
   {
      bool IsDiagramDocked
      {
         get;
         set;
      }

      event VoidHandler FocusedPanelChanged;

      event VoidHandler ShowGridChanged;

      event VoidHandler UpdateLayout;

      GuiClr.App.FocusAttention.IFocusAttentionCard FocusedPanel
      {
         get;
      }

      void ClearFocusedPanel();

      /// <summary>
      /// The provider raises its events only after this call, so subscribe to them before making
      /// it.
      /// </summary>
      void StartReceivingEvents();

      /// <summary>
      /// Gets the number of nodes to be displayed in the Overview.
      /// </summary>
      int OverviewNodeCount
      {
         get;
      }

      /// <summary>
      /// Gets a value indicating whether the minimap should be shown, based on the current diagram layout.
      /// </summary>
      bool ShouldHideMiniMap
      {
         get;
      }
   }
}
