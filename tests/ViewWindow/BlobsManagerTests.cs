using System;
using System.Threading;
using EagleClr;
using GuiClr.App;
using GuiClr.ViewWindow;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// The blobs manager that the face watch list posts its images through (base64 text) hands the
    /// image's bytes back on a fetch, on its own task.
    /// </summary>
    public class BlobsManagerTests
    {
        [Fact]
        public void A_posted_image_is_fetched_back_as_its_bytes()
        {
            byte[] image = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3 };
            ClusterGid cluster = ClusterGid.Generate();
            using (var manager = new BlobsManager())
            {
                var done = new ManualResetEventSlim();
                Error posted = Error.Fail, fetched = Error.Fail;
                byte[] data = null;
                manager.Post(cluster, "faces/1", Convert.ToBase64String(image), error =>
                {
                    posted = error;
                    manager.Fetch(cluster, "faces/1", (error2, bytes) => { fetched = error2; data = bytes; done.Set(); });
                });

                Assert.True(done.Wait(5000));
                Assert.Equal(Error.Success, posted);
                Assert.Equal(Error.Success, fetched);
                Assert.Equal(image, data);
            }
        }
    }
}
