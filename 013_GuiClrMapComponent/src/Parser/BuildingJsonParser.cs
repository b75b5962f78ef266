/*
 * Turns one GeoJSON-style building record and the already-parsed levels into an IBuilding. It
 * returns a ValidResult, or an InvalidResult with a user-facing message, instead of throwing for
 * the cases it checks. Parse checks the inputs. ParseBuilding_ then validates the record, reads
 * its footprint polygon, matches each level entry to a parsed level by id, and asks the factory to
 * build the result.
 */
using System.Linq;
using EagleClr;
using GuiClr.App;
using GuiClr.App.ValidationResults;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Parser.Interfaces;
using GuiClr.MapComponent.Parser.Interfaces.Json;
using Newtonsoft.Json;

namespace GuiClr.MapComponent.Parser
{
    public class BuildingJsonParser : IBuildingJsonParser
    {
        private string m_errorString;
        private static readonly Logger k_logger = new Logger("MapComponent.Parser");

        public ValidationResult<IBuilding> Parse(IFmtFactory fmtFactory, IJsonBuilding jsonBuilding, System.Collections.Generic.IEnumerable<ILevel> levels)
        {
            if (fmtFactory == null)
            {
                k_logger.Error("Map factory not initialized.", new object[] {});
                m_errorString = "Unable to create building.";
                return new InvalidResult<IBuilding>("Error", m_errorString);
            }

            if (jsonBuilding == null)
            {
                m_errorString = "Building data not found.";
                return new InvalidResult<IBuilding>("Error", m_errorString);
            }

            var parsedData = ParseBuilding_(fmtFactory, jsonBuilding, levels);
            m_errorString = string.Empty;
            return parsedData;
        }

        private ValidationResult<IBuilding> ParseBuilding_(IFmtFactory fmtFactory, IJsonBuilding jsonBuilding, System.Collections.Generic.IEnumerable<ILevel> levels)
        {
            // A record or properties that fail their own validity checks, or a null or empty level
            // list, is rejected before any parsing work.
            if (!jsonBuilding.IsValid() || !jsonBuilding.Properties.IsValid() || levels == null || !levels.Any())
            {
                m_errorString = "Invalid Building data.";
                return new InvalidResult<IBuilding>("Error", m_errorString);
            }

            GeoJSON.Net.Geometry.Polygon locationBounds = null;

            try
            {
                // The geometry is converted to its string form and deserialized into a GeoJSON.Net
                // Polygon. Only JsonSerializationException is caught and turned into an invalid
                // result.
                locationBounds = JsonConvert.DeserializeObject<GeoJSON.Net.Geometry.Polygon>(jsonBuilding.Geometry.ToString());
            }
            catch (JsonSerializationException e)
            {
                k_logger.Error(e.Message);
                m_errorString = "Invalid Building data.";
                return new InvalidResult<IBuilding>("Error", m_errorString);
            }

            var levelInfos = new System.Collections.Generic.List<IBuildingLevelInfo>();

            // Each level entry is paired with the parsed levels whose FmtId equals its Id, and its
            // Ordinal is kept as the index. For example, entries {Id 7, Ordinal 0} and {Id 9,
            // Ordinal 1}, with only level 7 parsed, give one level info at index 0.
            foreach (var levelInfo in jsonBuilding.Properties.LevelInfos.Select(item => new { Index = item.Ordinal, Levels = levels.Where(level => level.FmtId == item.Id) }))
            {
                // Entries with no matching level are skipped; when several levels share the id,
                // the first one is used.
                if (levelInfo.Levels.Any())
                {
                    try
                    {
                        var buildingLevelInfo = fmtFactory.CreateBuildingLevelInfo(levelInfo.Index, levelInfo.Levels.FirstOrDefault());
                        levelInfos.Add(buildingLevelInfo);
                    }
                    catch (System.ArgumentException e)
                    {
                        k_logger.Error(e.Message);
                        m_errorString = "Unable to create building level info.";
                        return new InvalidResult<IBuilding>("Error", m_errorString);
                    }
                }
            }

            // If no entry matched any level, the building has no floors and is rejected.
            if (!levelInfos.Any())
            {
                m_errorString = "Invalid Building data.";
                return new InvalidResult<IBuilding>("Error", m_errorString);
            }

            try
            {
                // ArgumentException and InvalidOperationException from the factory become the same
                // invalid result; any other exception reaches the caller.
                var building = fmtFactory.CreateBuilding(jsonBuilding.Id, jsonBuilding.Name, jsonBuilding.Properties.Address, locationBounds, levelInfos);
                return new ValidResult<IBuilding>(building);
            }
            catch (System.InvalidOperationException e)
            {
                k_logger.Error(e.Message);
                m_errorString = "Unable to create building.";
                return new InvalidResult<IBuilding>("Error", m_errorString);
            }
            catch (System.ArgumentException e)
            {
                k_logger.Error(e.Message);
                m_errorString = "Unable to create building.";
                return new InvalidResult<IBuilding>("Error", m_errorString);
            }
        }
    }
}
