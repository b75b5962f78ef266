using GuiClr.ImagePanel;
using Xunit;

namespace Tests.ImagePanel
{
    /// <summary>
    /// An analytic event's zone: a region or a beam can be cleared again, and the config keeps the
    /// sensor of the zone it had; a cloned rule has a zone of its own.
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

        [Fact]
        public void Editing_a_cloned_rule_s_beam_leaves_the_original_beam_as_it_was()
        {
            var config = new AtomicEventConfig { Beam = new Beam { Id = 3, Point1 = new SensorPoint { X = 10, Y = 20 } } };

            var clone = (AtomicEventConfig)config.Clone();
            clone.Beam.Point1.X = 99;

            Assert.Equal(10, config.Beam.Point1.X);
            Assert.Equal(99, clone.Beam.Point1.X);
        }
    }
}
