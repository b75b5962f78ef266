using System;
using System.Linq;
using System.Text;
using GuiClr.App;
using GuiClr.App.ValidationResults;
using GuiClr.MapComponent;
using GuiClr.MapComponent.Parser;
using Parser = GuiClr.MapComponent.Parser.Interfaces;
using Xunit;

namespace Tests.Maps
{
    /// <summary>
    /// An imported floor plan's schema is read into buildings through the map component's own
    /// parser and factory (as the import does for the site): each building lists its levels by
    /// the order the schema gives, and the ids are the site's; a building whose levels stand
    /// nowhere in the plan is refused.
    /// </summary>
    public class MapFmtParserTests
    {
        private static readonly ClusterGid k_site = (ClusterGid)(Gid)new GidProtoConvert { Id = new Guid("5b0e3a51-7c8d-4e0f-9a61-1d2b3c4d5e6f").ToByteArray(), Type = GidType.Cluster };

        private const string k_levelGeo = "{\"coordinates\":[[-123.1,49.2],[-123.0,49.3]],\"properties\":{\"bounds\":{\"_sw\":{\"lng\":-123.1,\"lat\":49.2},\"_ne\":{\"lng\":-123.0,\"lat\":49.3}}}}";

        // Each level's drawing: the file "<level id before the dash>-plan.png" in the archive.
        private const string k_source = "\"source\":\"plan.png\",\"sourceType\":\"image\",\"profile\":\"default\"";

        private static FmtFileData Plan(string buildingLevels)
        {
            string schema = "{\"version\":\"1-0-0\",\"date\":\"2024-03-01T10:00:00\",\"footprint\":{" +
                "\"levels\":[" +
                "{\"id\":\"L1-a\",\"name\":\"Ground\",\"properties\":{\"label\":\"G\",\"geojson\":\"l1.geojson\"," + k_source + "}}," +
                "{\"id\":\"L2-b\",\"name\":\"First\",\"properties\":{\"label\":\"1\",\"geojson\":\"l2.geojson\"," + k_source + "}}]," +
                "\"buildings\":[{\"id\":\"B1\",\"name\":\"Head office\"," +
                "\"geometry\":{\"type\":\"Polygon\",\"coordinates\":[[[-123.1,49.2],[-123.0,49.2],[-123.0,49.3],[-123.1,49.2]]]}," +
                "\"properties\":{\"address\":\"1 Main St\",\"levels\":[" + buildingLevels + "]}}]}}";
            return new FmtFileData
            {
                { "schema.json", Encoding.UTF8.GetBytes(schema) },
                { "l1.geojson", Encoding.UTF8.GetBytes(k_levelGeo) },
                { "l2.geojson", Encoding.UTF8.GetBytes(k_levelGeo) },
                { "L1-plan.png", new byte[] { 0x89, 0x50, 0x4e, 0x47 } },
                { "L2-plan.png", new byte[] { 0x89, 0x50, 0x4e, 0x47 } },
            };
        }

        [Fact]
        public void A_building_gets_its_levels_in_the_schemas_order_with_ids_of_the_site()
        {
            var result = new MapFmtJsonParser().Parse(Plan("{\"id\":\"L2-b\",\"order\":1},{\"id\":\"L1-a\",\"order\":0}"), new FmtFactory(k_site));

            var map = Assert.IsType<ValidResult<Parser.IMapData>>(result).Result;
            IBuilding building = Assert.Single(map.Buildings);
            Assert.Equal(new DateTime(2024, 3, 1, 10, 0, 0), map.FileDate);
            Assert.Equal("Head office", building.Name);
            Assert.Equal("1 Main St", building.Address);
            Assert.Equal(new[] { "Ground", "First" }, building.LevelInfos.OrderBy(l => l.Ordinal).Select(l => l.Level.Name));
            Assert.Equal(k_levelGeo, building.LevelInfos.Single(l => l.Ordinal == 0).Level.FloorplanData);
            Assert.True(k_site == building.BuildingGid.ToClusterGid);

            // Importing the same plan again names the same building.
            var again = ((ValidResult<Parser.IMapData>)new MapFmtJsonParser().Parse(Plan("{\"id\":\"L1-a\",\"order\":0}"), new FmtFactory(k_site))).Result;
            Assert.Equal(building.BuildingGid.GidAsString, again.Buildings.Single().BuildingGid.GidAsString);
        }

        [Fact]
        public void A_building_whose_levels_are_not_in_the_plan_is_refused()
        {
            var result = new MapFmtJsonParser().Parse(Plan("{\"id\":\"L9-z\",\"order\":0}"), new FmtFactory(k_site));

            Assert.Equal("Invalid Building data.", Assert.IsType<InvalidResult<Parser.IMapData>>(result).Message);
        }
    }
}
