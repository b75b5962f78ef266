/*
 * A mutable x/y pair serialized as "x" and "y". The parameterless constructor leaves both at 0.
 */
namespace GuiClr.MapComponent.Parser.Json
{
  using Newtonsoft.Json;
  public class JsonScreenPoint
  {
    public JsonScreenPoint(double x, double y)
    {
      X = x;
      Y = y;
    }

    public JsonScreenPoint()
    {
    }

    [JsonProperty("x")]
    public double X { get; set; }

    [JsonProperty("y")]
    public double Y { get; set; }
  }
}
