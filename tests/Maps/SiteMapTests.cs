using System.IO;
using System.Threading;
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
    /// MapLoaded comes after Load has returned, as 005 MapEditorTabPanel's constructor expects (it
    /// keeps the map only after calling Load, and its handler reads it).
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
            Map loadingMap = null, seenByHandler = null;
            var done = new ManualResetEventSlim();
            using (var opened = new Map(id))
            {
                opened.MapLoaded += error => { loaded = error; seenByHandler = loadingMap; done.Set(); };
                opened.Load(id, true);
                loadingMap = opened;
                Assert.True(done.Wait(5000));
                Assert.Same(opened, seenByHandler);
                Assert.False(opened.IsLoading);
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
                done.Reset();
                missing.MapLoaded += error => { loaded = error; done.Set(); };
                missing.Load(unknown, true);
                Assert.True(done.Wait(5000));
                Assert.Equal(Error.NotFound, loaded);
                Assert.Null(missing.ImageData);
            }
        }
    }
}
