/*
 * Exposes the detection-class bit set under its GuiClr.App name, forwards each constructor to the
 * base, and adds == and != that go through the native equality test.
 */
using NativeBits = Eagle.tj;

namespace GuiClr.App
{
   [System.Reflection.DefaultMember("Item")]
   public class DetectionClasses : EagleClr.DetectionClassBits
   {
      public unsafe DetectionClasses(NativeBits* bits)
      : base(bits)
      {
        return;
      }

      public DetectionClasses(DetectionClasses bits) : base(bits) { }

      public DetectionClasses()
      : base()
      {
         return;
      }

      /// <summary>
      /// Both null, or the same object, is true; a null lhs alone is false; otherwise Equals
      /// decides, and it returns false for a null rhs.
      /// </summary>
      public static bool operator ==(DetectionClasses lhs, DetectionClasses rhs)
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

      public static bool operator !=(DetectionClasses lhs, DetectionClasses rhs)
      {
         return !(lhs == rhs);
      }

      protected static void __ForceLinkerToLink__()
      {
         EagleClr.DetectionClassBits.__ForceLinkerToLink__();
      }

   }
}
