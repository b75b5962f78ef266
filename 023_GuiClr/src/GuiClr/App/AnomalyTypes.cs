/*
 * Gives the anomaly-type bit set its GuiClr.App name, forwards each constructor to the base, and
 * adds == and != built on the inherited Equals.
 */
using NativeBits = Eagle.tl;

namespace GuiClr.App
{
   [System.Reflection.DefaultMember("Item")]
   public class AnomalyTypes : EagleClr.AnomalyTypeBits
   {
      public unsafe AnomalyTypes(NativeBits* bits)
      : base(bits)
      {
        return;
      }

      public AnomalyTypes(AnomalyTypes bits) : base(bits) { }

      public AnomalyTypes()
      : base()
      {
         return;
      }

      /// <summary>
      /// The same reference, or both null, gives true; a null lhs alone gives false; otherwise
      /// Equals decides, and it returns false for a null rhs.
      /// </summary>
      public static bool operator ==(AnomalyTypes lhs, AnomalyTypes rhs)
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

      public static bool operator !=(AnomalyTypes lhs, AnomalyTypes rhs)
      {
         return !(lhs == rhs);
      }

      protected static void __ForceLinkerToLink__()
      {
         EagleClr.AnomalyTypeBits.__ForceLinkerToLink__();
      }

   }
}
