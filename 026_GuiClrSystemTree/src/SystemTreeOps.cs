using GuiClr.App;

namespace GuiClr.SystemTree
{
   /// <summary>
   /// Extention methods.
   /// </summary>
   public static class SystemTreeOps
   {
      /// <summary>
      /// Device roots are visible if the filter shows any entity type they can hold; other root
      /// types are always visible.
      /// </summary>
      public static bool IsRootVisible( this IRootInfo rootInfo, EntityTypes entitiesToShow )
      {
         // For valve controller, should check if it has any of (ioBoard, digitalInput, digitalOutput) to show it on SystemTree
         if ( rootInfo.RootType == RootType.IoBoard )
         {
            // A valve controller is visible if any one of these three flags is set.
            return entitiesToShow.HasFlag( EntityTypes.ioBoard ) ||
               entitiesToShow.HasFlag( EntityTypes.digitalInput ) ||
               entitiesToShow.HasFlag( EntityTypes.digitalOutput );
         }
         // For IPCamera, should check if it has any of (camera, digitalInput, digitalOutput, speaker) to show it on SystemTree
         else if ( rootInfo.RootType == RootType.Camera )
         {
            // A camera shows if its video, I/O or speaker entities would be shown.
            return entitiesToShow.HasFlag( EntityTypes.camera ) ||
               entitiesToShow.HasFlag( EntityTypes.digitalInput ) ||
               entitiesToShow.HasFlag( EntityTypes.digitalOutput ) ||
               entitiesToShow.HasFlag( EntityTypes.speaker );
         }
         // For presence detector, should check if it has any of (presenseDetector, digitalInput, digitalOutput) to show it on SystemTree
         else if ( rootInfo.RootType == RootType.PresenceDetector )
         {
            // A presence detector shows if the detector or its I/O would be shown.
            return entitiesToShow.HasFlag( EntityTypes.presenceDetector ) ||
               entitiesToShow.HasFlag( EntityTypes.digitalInput ) ||
               entitiesToShow.HasFlag( EntityTypes.digitalOutput );
         }

         return true;
      }
   }
}
