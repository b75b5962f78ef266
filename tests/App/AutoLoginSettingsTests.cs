using System;
using System.IO;
using EagleClr;
using GuiClr.App;
using Xunit;

namespace Tests.App
{
    /// <summary>
    /// The Virtual Matrix's auto login after a restart: the site and user its last login saved
    /// (038 GuiManager.SaveSettingsManager) are what the next start's settings read
    /// (AutoLoginAttempts_ looks the site up in the catalog).
    /// </summary>
    public class AutoLoginSettingsTests : IDisposable
    {
        private readonly string m_file = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(m_file);
        }

        [Fact]
        public void The_auto_login_site_saved_by_one_run_is_read_by_the_next()
        {
            var cluster = new ClusterGid(Uuid.FromUuidString("6c1f4a9e-2b7d-4e51-9a0c-3f8e2d1b5a11"));
            var saved = new ClientSettingsManager(m_file);
            saved.AutoLoginCluster = cluster;
            saved.AutoLoginParams = new AutoLoginParams_t(true, "operator", "");
            Assert.True(saved.Save());

            var read = new ClientSettingsManager(m_file);

            Assert.Equal(cluster, read.AutoLoginCluster);
            Assert.True(read.AutoLoginParams.Enabled);
            Assert.Equal("operator", read.AutoLoginParams.User);
        }
    }
}
