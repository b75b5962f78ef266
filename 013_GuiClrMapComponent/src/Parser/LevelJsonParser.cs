/*
 * Turns one JSON level into an ILevel using the files in the loaded file data. Parse checks the
 * file data, the factory and the level. ParseLevel_ then reads the level's GeoJSON file for
 * coordinates and bounds, and its source file as DXF text or an image data URI. It also picks the
 * floorplan text and passes everything to the factory. Every failure becomes an InvalidResult with
 * a short message, and JSON read errors and the factory's exceptions are logged and caught rather
 * than rethrown.
 */
namespace GuiClr.MapComponent.Parser
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Text;

  using App;
  using App.ValidationResults;

  using EagleClr;
  using Newtonsoft.Json;
  using Newtonsoft.Json.Linq;

  using MapComponent.Interfaces;
  using MapComponent.Parser.Interfaces;
  using MapComponent.Parser.Json;
  using Parser.Interfaces.Json;

  public class LevelJsonParser : ILevelJsonParser
  {
    private static readonly Logger k_logger = new Logger("MapComponent.Parser");

    public ValidationResult<ILevel> Parse(
      IFmtFileData fileData,
      IFmtFactory fmtFactory,
      IJsonLevel jsonLevel,
      IGeoJsonLevelDataFactory geoJsonDataFactory)
    {
      // fileData is dereferenced before any null check, so callers must pass a non-null value;
      // DefaultFootPrintBuilder checks this before calling.
      if (!fileData.IsValid)
      {
        k_logger.Error("Provided file is empty or invalid.");
        return new InvalidResult<ILevel>("Error", "Unable to create level.");
      }

      if (fmtFactory == null)
      {
        k_logger.Error("Map factory not initialized.");
        return new InvalidResult<ILevel>("Error", "Unable to create level.");
      }

      if (jsonLevel == null)
        return new InvalidResult<ILevel>("Error", "Level data not found.");

      return ParseLevel_(fileData, fmtFactory, jsonLevel, geoJsonDataFactory);
    }

    private ValidationResult<ILevel> ParseLevel_(
      IFmtFileData fileData,
      IFmtFactory fmtFactory,
      IJsonLevel jsonLevel,
      IGeoJsonLevelDataFactory geoJsonDataFactory)
    {
      // Both checks must pass before Properties is read below.
      if (!jsonLevel.IsValid() || !jsonLevel.Properties.IsValid())
      {
        return new InvalidResult<ILevel>("Error", "Invalid Level data.");
      }

      string floorplanData = null;
      string floorplanSource = null;

      var profile = jsonLevel.Properties.Profile;
      // This empty default is used when the level has no GeoJSON file, giving empty coordinates
      // and zero bounds.
      IGeoJsonLevelData geoJsonLevelData = new GeoJsonLevelData();

      // Joins the part of the level id before its first '-' to the source name. For example, id
      // "L1-abc" with source "plan.png" gives "L1-plan.png", and an id with no '-' is used whole.
      var levelSourceFilename = $"{jsonLevel.Id.Split('-').FirstOrDefault()}-{jsonLevel.Properties.Source}";

      if (fileData.TryGetValue(jsonLevel.Properties.GeoJsonFileName, out var geoJsonLevelDataBytes))
      {
        // Level files are decoded with Encoding.Default, while MapFmtJsonParser reads schema.json
        // as UTF-8.
        var geoJsonLevelDataString = Encoding.Default.GetString(geoJsonLevelDataBytes);
        try
        {
          geoJsonLevelData = geoJsonDataFactory.CreateGeoJsonData(geoJsonLevelDataString);
        }
        catch (JsonReaderException exception)
        {
          k_logger.Error("MapRasterGeoJsonParser: " + exception.Message);
          return new InvalidResult<ILevel>("Error", "Unable to read JsonString");
        }
        catch (JsonSerializationException exception)
        {
          k_logger.Error("MapRasterGeoJsonParser: " + exception.Message);
          return new InvalidResult<ILevel>("Error", "Unable to serialize JsonString");
        }
      }

      // If no source file is found, floorplanSource stays null and CreateLevel rejects it, so the
      // level fails with "Unable to create level."
      if (fileData.TryGetValue(levelSourceFilename, out var levelSourceData))
      {
        // A DXF source is kept as text and gets the profile "none" when none is given; any other
        // source is embedded as an image.
        if (levelSourceFilename.EndsWith("dxf"))
        {
          floorplanSource = Encoding.Default.GetString(levelSourceData);

          if (string.IsNullOrEmpty(profile))
          {
            profile = "none";
          }
        }
        else
        {
          // The image type comes from Source's extension without its dot, so "plan.png" gives
          // "data:image/png;base64," followed by the bytes.
          floorplanSource = string.Format(
            "data:image/{0};base64,{1}",
            Path.GetExtension(jsonLevel.Properties.Source)?.TrimStart('.'),
            Convert.ToBase64String(levelSourceData));
        }
      }

      // Raster or source-rendered levels get empty floorplan data, which CreateLevel accepts.
      if (jsonLevel.Properties.UseRaster || jsonLevel.Properties.UseSource)
      {
        floorplanData = "";
      }
      else
      {
        // Otherwise the GeoJSON file's own text is the floorplan; a missing or zero-length file
        // ends the level with "Floorplan data not found."
        if (fileData.ContainsKey(jsonLevel.Properties.GeoJsonFileName) && fileData[jsonLevel.Properties.GeoJsonFileName].Any())
        {
          floorplanData = Encoding.Default.GetString(fileData[jsonLevel.Properties.GeoJsonFileName]);
        }

        if (string.IsNullOrEmpty(floorplanData))
        {
          return new InvalidResult<ILevel>("Error", "Floorplan data not found.");
        }
      }

      try
      {
        // The factory receives a single raster flag, true when either UseRaster or UseSource is
        // set.
        return new ValidResult<ILevel>(
          fmtFactory?.CreateLevel(
            jsonLevel.Id,
            floorplanData,
            floorplanSource,
            jsonLevel.Properties.GeoLabel,
            jsonLevel.Name,
            geoJsonLevelData.Coordinates,
            new List<IGeoLocatedEntity>(),
            jsonLevel.Properties.Source,
            jsonLevel.Properties.SourceType,
            profile,
            jsonLevel.Properties.Settings,
            jsonLevel.Properties.ImgTransform,
            geoJsonLevelData.CreateMapBoundsInfo(),
            jsonLevel.Properties.UseRaster || jsonLevel.Properties.UseSource));
      }
      catch (InvalidOperationException exception)
      {
        k_logger.Error(exception.Message);
      }
      catch (ArgumentException exception)
      {
        k_logger.Error(exception.Message);
      }

      // Reached only after the factory threw one of the two caught exceptions.
      return new InvalidResult<ILevel>("Error", "Unable to create level.");
    }
  }
}
