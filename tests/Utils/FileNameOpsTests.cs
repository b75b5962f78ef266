using System;
using System.IO;
using GuiClr.Utils;
using Xunit;

namespace Tests.Utils
{
    /// <summary>
    /// An export is written under its name made legal for a file, and never over a file already
    /// there: the next free " (n)" is taken, counted from the original name.
    /// </summary>
    public class FileNameOpsTests
    {
        [Fact]
        public void An_export_name_loses_its_illegal_characters_and_takes_the_next_free_number()
        {
            Assert.Equal("Lobby_Door 1_", FileNameOps.LegalizeFileName("Lobby/Door 1\0"));
            Assert.Equal("_", FileNameOps.LegalizeFileName("  "));

            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            try
            {
                string path = Path.Combine(dir, "clip.mp4");
                Assert.Equal(path, FileNameOps.GetNextAvailableFilename(path));

                File.WriteAllText(path, "");
                File.WriteAllText(Path.Combine(dir, "clip (1).mp4"), "");
                Assert.Equal(Path.Combine(dir, "clip (2).mp4"), FileNameOps.GetNextAvailableFilename(path));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
