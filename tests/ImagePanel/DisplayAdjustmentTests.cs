using GuiClr;
using GuiClr.App;
using GuiClr.ImagePanel;
using Xunit;

namespace Tests.ImagePanel
{
    /// <summary>
    /// Adjusting a tile's display (the image panel's adjustment popup): the saved defaults reach
    /// the tile's pipeline when the adjustments open, factory settings and a reset move it, and
    /// closing them gives histogram delivery back to what it was.
    /// </summary>
    public class DisplayAdjustmentTests
    {
        [Fact]
        public void The_saved_levels_reach_the_pipeline_and_closing_restores_the_histograms()
        {
            var settings = new ClientSettingsManager(null)
            {
                DisplayAdjustments = new DisplayAdjustmentSettings(1.5f, 0.9f, 0.1f, false)
            };
            var vc = new ImagePanelVC();
            vc.SendHistograms = false;

            using (var proxy = new DisplayAdjustmentProxy(settings, vc))
            {
                Assert.True(vc.SendHistograms);
                Assert.Equal(1.5f, vc.GetPipelineColour(StreamPipelineColour.Gamma));
                Assert.Equal(0.1f, vc.GetPipelineColour(StreamPipelineColour.Black));

                proxy.RestoreFactorySettings();
                Assert.Equal(0.98f, vc.GetPipelineColour(StreamPipelineColour.White));

                proxy.Reset();
                Assert.Equal(0.9f, vc.GetPipelineColour(StreamPipelineColour.White));
            }

            Assert.False(vc.SendHistograms);
        }

        [Fact]
        public void Image_properties_can_be_adjusted_with_no_view_to_show_them()
        {
            var properties = new ImageProperties();
            var display = new DisplayImageProperties(properties, null);

            properties.Reset();

            Assert.Same(properties, display.Properties);
        }

        [Fact]
        public unsafe void Disposing_a_histogram_frees_its_native_copy()
        {
            var block = default(NativeLayouts.NativeBlock007);
            var histogram = new Histogram(&block);

            histogram.Dispose();

            Assert.True(histogram.Native == null);
        }
    }
}
