/*
 * Holds one connection option, ForceMedia1, which starts as false.
 */
namespace GuiClr.Setup
{
 class AdvancedConnectionSettings
 {
  public AdvancedConnectionSettings()
  {
   ForceMedia1 = false;
  }

  public bool ForceMedia1
  {
   get;
   set;
  }
 }
}
