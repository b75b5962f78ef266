/*
 * Names the detection-subclass bit set for GuiClr.App, passes each constructor to the base, and
 * defines == and != through the inherited Equals, so the native comparison decides rather than
 * references.
 */
using NativeBits = Eagle.tk;

namespace GuiClr.App
{
   [System.Reflection.DefaultMember("Item")]
   public class DetectionSubclasses : EagleClr.DetectionSubclassBits
   {
      public unsafe DetectionSubclasses(NativeBits* bits)
      : base(bits)
      {
        return;
      }

      public DetectionSubclasses(DetectionSubclasses bits) : base(bits) { }

      public DetectionSubclasses()
      : base()
      {
         return;
      }

      /// <summary>
      /// Identical references, including two nulls, give true; a null lhs alone gives false; a null
      /// rhs reaches Equals, whose as cast returns false.
      /// </summary>
      public static bool operator ==(DetectionSubclasses lhs, DetectionSubclasses rhs)
      {
         if (object.ReferenceEquals(lhs, rhs))
         {
            return true;
         }
         if (object.ReferenceEquals(lhs, null))
         {
            return false;
         }
         return lhs.Equals(rhs);
      }

      public static bool operator !=(DetectionSubclasses lhs, DetectionSubclasses rhs)
      {
         return !(lhs == rhs);
      }

      protected static void __ForceLinkerToLink__()
      {
         EagleClr.DetectionSubclassBits.__ForceLinkerToLink__();
      }

   }
}
