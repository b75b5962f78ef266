using System.Collections.Generic;
using System.Linq;
using GuiClr.Search;
using Xunit;

namespace Tests.Search
{
    /// <summary>
    /// The facet search offers only the tags the server reports: the capabilities visitor walks a
    /// facet's tags, a tag counts when both its facet and its value match, and a later report
    /// takes back what is no longer there.
    /// </summary>
    public class FacetCapabilitiesTests
    {
        [Fact]
        public void Only_the_tags_the_server_reports_for_the_facet_are_supported()
        {
            var hair = new HairColor();
            var reported = new FacetTagDictionary();
            Assert.True(reported.AddRange(new List<FacetTag> { new FacetTag("HAIR_COLOR", "BLACK"), new FacetTag("FOOTWEAR_COLOR", "BROWN") }));
            Assert.False(reported.Add(new FacetTag("HAIR_COLOR", "BLACK")));

            hair.Accept(new FacetTagServerCapVisitor(reported));

            Assert.IsType<HairColorBlack>(Assert.Single(hair.SupportedTags));
            Assert.True(hair.IsSupported);

            hair.Accept(new FacetTagServerCapVisitor(new FacetTagDictionary()));

            Assert.Empty(hair.SupportedTags);
            Assert.False(hair.IsSupported);
        }
    }
}
