/*
 * Runs the builder's level pass and then its building pass on one footprint, because building
 * parsing uses the levels gathered first. The outcome is read from the builder afterwards.
 */
namespace GuiClr.MapComponent.Parser
{
  using MapComponent.Parser.Interfaces;
  using MapComponent.Parser.Interfaces.Json;

  public class FootPrintJsonParser : IFootPrintJsonParser
  {
    private IFootPrintBuilder m_footPrintBuilder;

    public FootPrintJsonParser(IFootPrintBuilder footPrintBuilder)
    {
      m_footPrintBuilder = footPrintBuilder;
    }

    public void ParseDefaultFootPrint(IJsonFootPrint jsonFootPrint)
    {
      m_footPrintBuilder.ParseLevels(jsonFootPrint);
      m_footPrintBuilder.ParseBuildings(jsonFootPrint);
    }
  }
}
