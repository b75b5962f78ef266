/*
 * Turns loaded file data into map data. Parse checks the file data and factory, then ParseFmtData_
 * reads "schema.json" as UTF-8 into a JsonFacility and validates it. It then runs a new
 * DefaultFootPrintBuilder through FootPrintJsonParser to obtain the buildings. On success the
 * buildings and the facility's file date are wrapped in MapData. Any failure sets m_errorString,
 * which GetInvalidMapData_ logs and returns inside an InvalidResult.
 */
namespace GuiClr.MapComponent.Parser
{
  using System.Collections.Generic;
  using System.Text;

  using Json;
  using MapComponent.Interfaces;
  using MapComponent.Parser.Interfaces;
  using App;
  using App.ValidationResults;

  using EagleClr;
  using Interfaces.Json;
  using Newtonsoft.Json;

  public class MapFmtJsonParser : IMapFmtParser
  {
    private static readonly Logger k_logger = new Logger("MapComponent.Parser");

    private const string k_schemaFileName = "schema.json";

    private string m_errorString;

    public MapFmtJsonParser()
    {
      // Sets the process-wide Json.NET defaults, so every later JsonConvert call made without
      // explicit settings, including the PopulateObject below, converts dates to local time.
      JsonConvert.DefaultSettings = ()
        => new JsonSerializerSettings { DateTimeZoneHandling = DateTimeZoneHandling.Local };
    }

    public ValidationResult<IMapData> Parse(IFmtFileData fileData, IFmtFactory fmtFactory)
    {
      if (!fileData.IsValid)
      {
        k_logger.Error("MapFmtJsonParser: Provided file is empty or invalid.");
        m_errorString = "Unable to create building.";
        return new InvalidResult<IMapData>("Error", m_errorString);
      }

      if (fmtFactory == null)
      {
        k_logger.Error("MapFmtJsonParser: Map factory not initialized.");
        m_errorString = "Unable to create building.";
        return new InvalidResult<IMapData>("Error", m_errorString);
      }

      var result = ParseFmtData_(fileData, fmtFactory);
      // Cleared after the result is built, so the message already travels in the returned
      // InvalidResult and the next call starts empty.
      m_errorString = string.Empty;
      return result;
    }

    private ValidationResult<IMapData> ParseFmtData_(IFmtFileData fileData, IFmtFactory fmtFactory)
    {
      var schemaContent = Encoding.UTF8.GetString(fileData[k_schemaFileName]);
      var jsonFacility = new JsonFacility();
      try
      {
        JsonConvert.PopulateObject(schemaContent, jsonFacility);
      }
      catch (JsonReaderException exception)
      {
        k_logger.Error("MapFmtJsonParser: " + exception.Message);
        m_errorString = "Invalid Facility data.";
        return GetInvalidMapData_();
      }
      catch (JsonSerializationException exception)
      {
        k_logger.Error("MapFmtJsonParser: " + exception.Message);
        m_errorString = "Invalid Facility data.";
        return GetInvalidMapData_();
      }

      if (!jsonFacility.IsValid())
      {
        m_errorString = "Invalid Facility data.";
        return GetInvalidMapData_();
      }

      // A fresh builder for each parse. Reset drops its file data, factory and lists, but because
      // Reset assigns new lists, the buildings already held by validationResult are kept.
      var footPrintBuilder = new DefaultFootPrintBuilder(fileData, fmtFactory);
      var footPrintJsonParser = new FootPrintJsonParser(footPrintBuilder);
      footPrintJsonParser.ParseDefaultFootPrint(jsonFacility.FootPrint);
      var validationResult = footPrintBuilder.GetResult();
      footPrintBuilder.Reset();

      if (validationResult is ValidResult<IEnumerable<IBuilding>> validBuildings)
      {
        return new ValidResult<IMapData>(new MapData(validBuildings.Result, jsonFacility.FileDate));
      }
      else if (validationResult is InvalidResult<IEnumerable<IBuilding>> invalidBuildings)
      {
        m_errorString = invalidBuildings.Message;
      }

      return GetInvalidMapData_();
    }

    private InvalidResult<IMapData> GetInvalidMapData_()
    {
      k_logger.Error("MapFmtJsonParser: " + m_errorString);
      return new InvalidResult<IMapData>("Error", m_errorString);
    }
  }
}
