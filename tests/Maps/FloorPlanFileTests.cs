using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.MapComponent;
using Xunit;

namespace Tests.Maps
{
    /// <summary>
    /// A floor plan is imported from an .fmtx archive, or from an .sdt3x archive that wraps one:
    /// the map keeps the schema, the GeoJSON layers and the source drawings and drops the rest,
    /// and the plan counts only with a schema beside other content.
    /// </summary>
    public class FloorPlanFileTests
    {
        private static byte[] Zip(params (string name, byte[] data)[] entries)
        {
            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (var (name, data) in entries)
                    {
                        using (var entry = zip.CreateEntry(name).Open())
                            entry.Write(data, 0, data.Length);
                    }
                }
                return stream.ToArray();
            }
        }

        private static byte[] Text(string text) => Encoding.UTF8.GetBytes(text);

        private static byte[] Fmt(string schema) => Zip(
            ("schema.json", Text(schema)),
            ("levels/buildings.geojson", Text("{\"type\":\"FeatureCollection\"}")),
            ("source/Plan.PNG", new byte[] { 1, 2, 3 }),
            ("notes.txt", Text("not wanted")));

        [Fact]
        public async Task An_sdt3x_archive_gives_the_plan_inside_it_and_keeps_only_its_map_files()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdt3x");
            File.WriteAllBytes(path, Zip(("site.fmtx", Fmt("{\"version\":1}"))));
            try
            {
                var data = (FmtFileData)await new MapExtractGeolocationFiles().UnzipBuildingsandLevels(path, new ZipExtractor());

                Assert.Equal(new[] { "Plan.PNG", "buildings.geojson", "schema.json" }, new System.Collections.Generic.SortedSet<string>(data.Keys, StringComparer.Ordinal));
                Assert.Equal(new byte[] { 1, 2, 3 }, data["Plan.PNG"]);
                Assert.True(data.IsValid);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public async Task An_sdt3x_archive_named_in_capitals_is_unpacked_too()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".SDT3X");
            File.WriteAllBytes(path, Zip(("site.fmtx", Fmt("{\"version\":1}"))));
            try
            {
                Assert.True(((FmtFileData)await new MapExtractGeolocationFiles().UnzipBuildingsandLevels(path, new ZipExtractor())).IsValid);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void A_plan_with_an_empty_schema_or_only_a_schema_is_not_valid()
        {
            Func<byte[], bool> valid = fmt => ((FmtFileData)new MapExtractGeolocationFiles().ExtractFmtFromBase64(Convert.ToBase64String(fmt))).IsValid;

            Assert.False(valid(Fmt("")));
            Assert.False(valid(Zip(("schema.json", Text("{}")))));
            Assert.True(valid(Fmt("{}")));
        }
    }
}
