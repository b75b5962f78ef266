using System.Drawing;
using GuiClr.Client.ViewControls;
using Xunit;

namespace Tests.WinForms
{
    /// <summary>
    /// The scheduler page's view control (006 SchedulerVC) gives each schedule template a colour
    /// swatch: 59 images of 16x16, in the order of its colour list, outlined in the colour and
    /// filled with it at alpha 75 over white.
    /// </summary>
    public class SchedulerVCTests
    {
        [Fact]
        public void The_template_colour_swatches_follow_the_colour_list()
        {
            using (var vc = new SchedulerVC())
            {
                var images = vc.ColourImageList;
                Assert.Equal(59, images.Images.Count);
                Assert.Equal(new Size(16, 16), images.ImageSize);
                using (var blue = new Bitmap(images.Images[2]))
                {
                    Assert.Equal(Color.Blue.ToArgb(), blue.GetPixel(0, 0).ToArgb());
                    Assert.Equal(Color.FromArgb(180, 180, 255).ToArgb(), blue.GetPixel(7, 7).ToArgb());
                }
            }
        }
    }
}
