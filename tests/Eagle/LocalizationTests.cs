using EagleClr;
using Xunit;

namespace Tests.Eagle
{
    public class LocalizationTests
    {
        [Fact]
        public void Arguments_fill_numbered_and_printf_placeholders()
        {
            Assert.Equal("3 cameras on x", (string)(Localization.GetString("%1% cameras on %2%") % 3 % "x"));
            Assert.Equal("b then a", (string)(Localization.GetString("%2% then %1%") % "a" % "b"));
            Assert.Equal("x has 5 (100%)", (string)(Localization.GetString("%s has %d (100%%)") % "x" % 5));
            Assert.Equal("missing: ", (string)Localization.GetString("missing: %1%"));
            Assert.Equal("%1% left for the caller", Localization.GetUnprocessedString("%1% left for the caller"));
        }
    }
}
