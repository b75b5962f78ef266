/*
 * Builds the buildings of a facility footprint in two passes that must run in order. ParseLevels
 * turns each JSON level into an ILevel through LevelJsonParser and collects it. ParseBuildings
 * then turns each JSON building into an IBuilding through BuildingJsonParser, which is handed the
 * levels collected so far. The first failure stores a message in m_errorString and ends the pass,
 * and GetResult reports either the buildings or that message. Reset clears the error, file data,
 * factory and lists. After a Reset the validators treat the missing file data and factory as
 * errors, so a reset builder cannot parse again.
 */
namespace GuiClr.MapComponent.Parser
{
  using System.Collections.Generic;
  using System.Linq;

  using App;
  using App.ValidationResults;

  using EagleClr;
  using MapComponent.Interfaces;
  using MapComponent.Parser.Interfaces;
  using Interfaces.Json;

  public class DefaultFootPrintBuilder : IFootPrintBuilder
  {
    private static readonly Logger k_logger = new Logger("MapComponent.Parser");

    /// <summary>
    /// Empty means no error. Each failure overwrites it and nothing but Reset clears it, so an
    /// error left by ParseLevels keeps ParseBuildings from entering its loop.
    /// </summary>
    private string m_errorString;
    private IFmtFileData m_fileData;
    private IFmtFactory m_fmtFactory;
    private IGeoJsonLevelDataFactory m_geoJsonLevelDataFactory;
    private List<ILevel> m_levels;
    private List<IBuilding> m_buildings;

    public DefaultFootPrintBuilder(IFmtFileData fileData, IFmtFactory fmtFactory)
    {
      // Reset must come first: it creates the lists and empties the error, and it nulls the file
      // data and factory, so assigning them after it keeps them set.
      Reset();
      m_fileData = fileData;
      m_fmtFactory = fmtFactory;
      m_geoJsonLevelDataFactory = new GeoJsonLevelDataFactory();
    }

    /// <summary>
    /// The null check only matters if the list is replaced with null; Reset and the constructor
    /// always leave a list here.
    /// </summary>
    public bool DoLevelsExist => m_levels == null ? false : m_levels.Any();

    public bool DoBuildingsExist => m_buildings == null ? false : m_buildings.Any();

    public void ParseLevels(IJsonFootPrint jsonFootPrint)
    {
      if (jsonFootPrint == null)
      {
        m_errorString = "Footprint data not found in the provided file.";
        return;
      }

      if (!jsonFootPrint.IsValid())
      {
        m_errorString = "Levels data not found in the provided file.";
        return;
      }

      // Both validators only ever set the message, so either failure, or one left from an earlier
      // pass, skips the loop.
      ValidateFileDataAndSetErrorString_();
      ValidateFmtFactoryAndSetErrorString_();

      if (string.IsNullOrEmpty(m_errorString))
      {
        foreach (var jsonLevel in jsonFootPrint.Levels)
        {
          var levelJsonParser = new LevelJsonParser();

          var validationResult = levelJsonParser.Parse(m_fileData, m_fmtFactory, jsonLevel, m_geoJsonLevelDataFactory);
          // A result that is neither valid nor invalid, such as null, is reported as missing level
          // data.
          if (validationResult is ValidResult<ILevel> validLevel)
          {
            m_levels.Add(validLevel.Result);
          }
          else if (validationResult is InvalidResult<ILevel> invalidLevelResult)
          {
            m_errorString = invalidLevelResult.Message;
            // Levels added before the failing one stay in m_levels.
            return;
          }
          else
          {
            m_errorString = "Level data not found.";
            return;
          }
        }
      }
    }

    public void ParseBuildings(IJsonFootPrint jsonFootPrint)
    {
      if (jsonFootPrint == null)
      {
        m_errorString = "Footprint data not found in the provided file.";
        return;
      }

      if (!jsonFootPrint.IsValid())
      {
        m_errorString = "Buildings data not found in the provided file.";
        return;
      }

      ValidateFileDataAndSetErrorString_();
      ValidateFmtFactoryAndSetErrorString_();

      if (string.IsNullOrEmpty(m_errorString))
      {
        foreach (var jsonBuilding in jsonFootPrint.Buildings)
        {
          var buildingJsonParser = new BuildingJsonParser();

          // Receives the live level list, so if ParseLevels has not run yet, buildings are
          // resolved against an empty list.
          var validationResult = buildingJsonParser.Parse(m_fmtFactory, jsonBuilding, m_levels);
          if (validationResult is ValidResult<IBuilding> validBuilding)
          {
            m_buildings.Add(validBuilding.Result);
          }
          else if (validationResult is InvalidResult<IBuilding> invalidBuildingResult)
          {
            m_errorString = invalidBuildingResult.Message;
            return;
          }
          else
          {
            m_errorString = "Building data not found.";
            return;
          }
        }
      }
    }

    public ValidationResult<IEnumerable<IBuilding>> GetResult()
    {
      if (string.IsNullOrEmpty(m_errorString))
      {
        // Reset assigns new lists rather than clearing these ones, so the list handed out here is
        // not emptied by a later Reset.
        return new ValidResult<IEnumerable<IBuilding>>(m_buildings);
      }

      return new InvalidResult<IEnumerable<IBuilding>>("Error", m_errorString);
    }

    /// <summary>
    /// No setter restores the file data or factory, so after this call any parse fails with "Unable
    /// to create building."
    /// </summary>
    public void Reset()
    {
      m_errorString = string.Empty;
      m_fileData = null;
      m_fmtFactory = null;
      m_levels = new List<ILevel>();
      m_buildings = new List<IBuilding>();
    }

    /// <summary>
    /// Treats missing file data, as left by Reset, the same as invalid file data.
    /// </summary>
    private void ValidateFileDataAndSetErrorString_()
    {
      if (m_fileData == null || !m_fileData.IsValid)
      {
        k_logger.Error("Provided file is empty or invalid.");
        m_errorString = "Unable to create building.";
      }
    }

    private void ValidateFmtFactoryAndSetErrorString_()
    {
      if (m_fmtFactory == null)
      {
        k_logger.Error("Map factory not initialized.");
        m_errorString = "Unable to create building.";
      }
    }
  }
}
