/*
 * The result of a successful parse: the buildings built from the file and the file date taken from
 * the facility JSON, both stored as given.
 */
namespace GuiClr.MapComponent.Parser
{
  using System;
  using System.Collections.Generic;

  using App;
  using Interfaces;

  public class MapData : IMapData
  {
    public MapData(
      IEnumerable<IBuilding> buildings,
      DateTime fileDate)
    {
      Buildings = buildings;
      FileDate = fileDate;
    }

    public IEnumerable<IBuilding> Buildings { get; }

    public DateTime FileDate { get; }
  }
}
