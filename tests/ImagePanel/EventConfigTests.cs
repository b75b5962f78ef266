using GuiClr.ImagePanel;
using Xunit;

namespace Tests.ImagePanel
{
    /// <summary>
    /// An analytic event's zone: a region or a beam can be cleared again, and the config keeps the
    /// sensor of the zone it had.
    /// </summary>
    public class EventConfigTests
    {
        [Fact]
        public void A_region_or_a_beam_can_be_cleared_from_a_config()
        {
            var config = new EventConfig { Roi = new Roi { Id = 7 } };

            config.Roi = null;
            Assert.Null(config.Roi);
            Assert.Equal(7, config.SensorId);

            config.Beam = new Beam { Id = 3 };
            config.Beam = null;
            Assert.Null(config.Beam);
            Assert.Equal(3, config.SensorId);
        }
    }
}
