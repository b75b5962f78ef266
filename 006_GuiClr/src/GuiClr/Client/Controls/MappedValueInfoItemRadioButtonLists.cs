/*
 * Declares three empty subclasses that inherit every member from their matching radio button list
 * base classes and add nothing of their own.
 */
namespace GuiClr.Client.Controls
{
   public class U32MappedValueInfoItemRadioButtonList :
      U32MappedValueInfoItemRadioButtonListBase
   {
   }

   public class BoolMappedValueInfoItemRadioButtonList_t :
      BoolMappedValueInfoItemRadioButtonListBase
   {
   }

   public class EnumMappedValueInfoItemRadioButtonList_t :
      EnumMappedValueInfoItemRadioButtonListBase
   {
   }
}
