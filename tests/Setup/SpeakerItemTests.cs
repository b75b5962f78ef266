using GuiClr.Setup;
using Xunit;

namespace Tests.Setup
{
    public class SpeakerItemTests
    {
        [Fact]
        public void A_speaker_row_without_entity_info_is_made_and_disposed()
        {
            var item = new SpeakerItem(null, null);

            Assert.Null(item.Id);
            item.Dispose();
        }
    }
}
