using System;
using System.Diagnostics;
using System.IO;
using EagleClr;
using Xunit;

namespace Tests.Eagle
{
    public class LoggerTests
    {
        [Fact]
        public void Lines_go_to_the_log_file_by_the_level_set_for_the_logger_or_its_parent()
        {
            string folder = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));
            Logger.Initialize(null, folder, false, null, null, null, null, new[] { "Tests.Verbose" });
            try
            {
                Assert.True(Logger.Initialized);
                var verbose = new Logger("Tests.Verbose.Child");
                var plain = new Logger("Tests.Plain");
                Assert.True(verbose.IsDebugEnabled());
                Assert.False(plain.IsDebugEnabled());

                verbose.Debug("value {0} of {1}", 3, "x");
                plain.Debug("not written");
                plain.ForceDebug(false, "forced");
                plain.Warning("bad format {1}", "only one");
                Assert.Equal("Tests.Plain", plain.GetName());

                Logger.Shutdown();
                string text = File.ReadAllText(Path.Combine(folder, Process.GetCurrentProcess().ProcessName + ".log"));
                Assert.Contains("DEBUG", text);
                Assert.Contains("Tests.Verbose.Child", text);
                Assert.Contains("value 3 of x", text);
                Assert.DoesNotContain("not written", text);
                Assert.Contains("forced", text);
                Assert.Contains("bad format {1} only one", text);
            }
            finally
            {
                Logger.Shutdown();
                Directory.Delete(folder, true);
            }
        }
    }
}
