namespace GuiClr.Client.Controls
{
   // The radio-button list bases MappedValueInfoItemRadioButtonLists.cs names for its U32, bool and enum
   // lists (native templates in the original; no file defines them). Their only callers, the
   // schedule recurrence control, hold a list and dispose it; the lists hold nothing to release.
   public class U32MappedValueInfoItemRadioButtonListBase : System.IDisposable
   {
      public void Dispose()
      {
      }
   }

   public class BoolMappedValueInfoItemRadioButtonListBase : System.IDisposable
   {
      public void Dispose()
      {
      }
   }

   public class EnumMappedValueInfoItemRadioButtonListBase : System.IDisposable
   {
      public void Dispose()
      {
      }
   }
}
