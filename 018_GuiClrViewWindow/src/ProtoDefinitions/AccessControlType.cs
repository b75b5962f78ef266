/*
 * Lists access control types; zero is Unknown, the enum's default value.
 */
namespace GuiClr.ViewWindow.ProtoDefinitions
{
   public enum AccessControlType
   {
      Unknown = 0,
      Galrarel = 1
   }
}
