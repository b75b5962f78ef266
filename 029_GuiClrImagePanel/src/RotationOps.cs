/*
 * Converts WPF Rotation values to degrees, including the degree that undoes a rotation, by
 * swapping quarter turns.
 */
namespace GuiClr.ImagePanel
{
   using System.Windows.Media.Imaging;

   public static class RotationOps
   {
      public static int ToDegree(Rotation rot)
      {
         if(rot == Rotation.Rotate90)
         {
            return 90;
         }

         if(rot == Rotation.Rotate180)
         {
            return 180;
         }

         if(rot == Rotation.Rotate270)
         {
            return 270;
         }

         // Rotate0 and any other value yield 0.
         return 0;
      }

      public static int GetReverseRotationDegree(Rotation rot)
      {
         // Only quarter turns differ from their inverse: Rotate90 gives 270 and Rotate270 gives
         // 90, while 0 and 180 undo themselves.
         if(IsSideways(rot))
         {
            return ToDegree(rot == Rotation.Rotate90 ? Rotation.Rotate270 : Rotation.Rotate90);
         }

         return ToDegree(rot);
      }

      public static bool IsSideways(Rotation rotation)
      {
         return rotation == Rotation.Rotate90 || rotation == Rotation.Rotate270;
      }
   }
}
