using System.IO;
using System.Text.RegularExpressions;
using GuiClr.App.Enums;
using GuiClr.ViewWindow.Export.Factories;
using Xunit;

namespace Tests.ViewWindow
{
    /// <summary>
    /// An export's default file name says where the export was started (an entry point with no name
    /// of its own takes the plain export's), carries a time stamp that a file name can hold, and
    /// names made by count rise one by one.
    /// </summary>
    public class ExportNameTests
    {
        [Fact]
        public void The_name_follows_the_entry_point_and_unnamed_ones_take_the_plain_exports()
        {
            var factory = new DefaultNameFactory();

            string bookmark = factory.Create(ExportEntryPoint.Bookmark, false);
            Assert.NotEqual(factory.Create(ExportEntryPoint.Alarm, false), bookmark);
            Assert.Equal(factory.Create(ExportEntryPoint.FromTimeline, false), factory.Create(ExportEntryPoint.Timebar, false));
            Assert.Equal(factory.Create(ExportEntryPoint.ExportAdd, false), factory.Create(ExportEntryPoint.Toolbar, false));
        }

        [Fact]
        public void A_stamped_name_can_be_a_file_name_and_counted_names_rise()
        {
            var factory = new DefaultNameFactory();
            string plain = factory.Create(ExportEntryPoint.Bookmark, false);

            string stamped = factory.Create(ExportEntryPoint.Bookmark);
            Assert.Matches("^" + Regex.Escape(plain) + @"-\d{4}-\d{2}-\d{2}_\d{2}-\d{2}-\d{2}-\d{3}$", stamped);
            Assert.True(stamped.IndexOfAny(Path.GetInvalidFileNameChars()) < 0);

            Assert.Equal(plain + "_1", factory.CreateWithCount(ExportEntryPoint.Bookmark, false));
            Assert.Equal(plain + "_2", factory.CreateWithCount(ExportEntryPoint.Bookmark, false));
        }
    }
}
