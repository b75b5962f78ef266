using System.IO;
using EagleClr;
using GuiClr.App;
using GuiClr.Maps;
using Xunit;

namespace Tests.Maps
{
    /// <summary>
    /// A map the editor saves (name and floor-plan image) opens again in a map view: loading
    /// reports success through MapLoaded and hands back the same name and image; a map that was
    /// never saved reports NotFound and has no image, which the view shows as its default image.
    /// </summary>
    public class SiteMapTests
    {
        [Fact]
        public void A_saved_map_loads_again_and_an_unknown_one_is_not_found()
        {
            var cluster = ClusterGid.Generate();
            var id = MapGid.Generate(cluster);
            var image = new byte[] { 137, 80, 78, 71, 1, 2, 3 };
            var file = Path.GetTempFileName();
            File.WriteAllBytes(file, image);
            using (var edited = new Map(id))
            {
                edited.Name = "Lobby";
                edited.SetImage(file);
                edited.Save();
            }
            File.Delete(file);

            var loaded = Error.Error;
            using (var opened = new Map(id))
            {
                opened.MapLoaded += error => loaded = error;
                opened.Load(id, true);
                Assert.Equal(Error.Success, loaded);
                Assert.Equal("Lobby", opened.Name);
                using (var copy = new MemoryStream())
                {
                    opened.ImageData.CopyTo(copy);
                    Assert.Equal(image, copy.ToArray());
                }
            }

            var unknown = MapGid.Generate(cluster);
            using (var missing = new Map(unknown))
            {
                missing.MapLoaded += error => loaded = error;
                missing.Load(unknown, true);
                Assert.Equal(Error.NotFound, loaded);
                Assert.Null(missing.ImageData);
            }
        }
    }
}
