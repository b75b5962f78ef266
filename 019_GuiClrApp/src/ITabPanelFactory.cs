/*
 * A parameterless factory: Create takes no arguments and returns an ITabPanel.
 */
namespace GuiClr.App
{
  public interface ITabPanelFactory
  {
    ITabPanel Create();
  }
}
