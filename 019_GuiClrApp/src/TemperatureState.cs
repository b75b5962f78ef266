/*
 * Temperature levels, with Unknown as 0, the default value.
 */
namespace GuiClr.App
{
  public enum TemperatureState
  {
    Unknown,
    Low,
    Normal,
    High,
  }
}
