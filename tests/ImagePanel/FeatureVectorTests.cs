using System;
using System.Runtime.InteropServices;
using GuiClr.ImagePanel;
using Xunit;

namespace Tests.ImagePanel
{
    /// <summary>
    /// A motion mask is a grid of blocks edited by rectangles: it is kept in the device setting as
    /// text and read back whole, it is drawn a pixel a block from a source offset, and the motion
    /// amount is the share of its blocks in which the stream's vector saw motion.
    /// </summary>
    public class FeatureVectorTests
    {
        [Fact]
        public void A_mask_edited_by_rectangles_survives_the_device_setting()
        {
            var mask = new FeatureVector(10, 6, 2, 1, 16) { Threshold = 0.25f, Sensitivity = 0.75f };
            mask.SetRect(8, 4, 5, 5, true);   // clipped to the grid: blocks (8..9, 4..5)
            mask.SetRect(-3, -3, 4, 4, true); // block (0, 0)
            mask.SetRect(9, 5, 1, 1, false);

            var copy = FeatureVector.Deserialize(FeatureVector.Serialize(mask));

            Assert.Equal((10, 6, 2, 1, 16, 16), (copy.Width, copy.Height, copy.OriginX, copy.OriginY, copy.ScaleX, copy.ScaleY));
            Assert.Equal((0.25f, 0.75f), (copy.Threshold, copy.Sensitivity));
            for (int y = 0; y < 6; ++y)
                for (int x = 0; x < 10; ++x)
                    Assert.Equal(mask.IsSet(x, y), copy.IsSet(x, y));
            Assert.True(copy.IsSet(0, 0) && copy.IsSet(8, 4) && copy.IsSet(9, 4) && !copy.IsSet(9, 5) && !copy.IsSet(1, 1));

            Assert.Null(FeatureVector.Deserialize("not a vector"));
            Assert.Null(FeatureVector.Deserialize(""));
        }

        [Fact]
        public void The_motion_amount_is_the_share_of_masked_blocks_that_moved()
        {
            // The mask's blocks are 16 pixels, the motion vector's 32, so four mask blocks share one
            // motion block.
            var mask = new FeatureVector(4, 4, 0, 0, 16);
            var motion = new FeatureVector(2, 2, 0, 0, 32);
            Assert.Equal(0, mask.GetMotionAmount(motion));

            mask.SetRect(0, 0, 4, 2, true);  // the top half: 8 blocks
            motion.SetRect(1, 0, 1, 1, true); // the top right quarter
            Assert.Equal(0.5, mask.GetMotionAmount(motion), 6);

            motion.SetRect(0, 1, 2, 1, true); // the bottom half moves: outside the mask
            Assert.Equal(0.5, mask.GetMotionAmount(motion), 6);
        }

        [Fact]
        public void Blocks_are_drawn_a_pixel_each_from_the_source_offset()
        {
            var mask = new FeatureVector(4, 3, 0, 0, 8);
            mask.SetRect(2, 1, 1, 1, true);
            const int stride = 3 * 4;
            IntPtr buffer = Marshal.AllocHGlobal(stride * 2);
            try
            {
                // A 3 x 2 window whose first pixel is the block under source pixel (8, 8): block (1, 1).
                mask.Write(buffer, 0x11u, 0x22u, 3, 2, 8, 8, stride);
                var pixels = new int[6];
                Marshal.Copy(buffer, pixels, 0, 6);
                Assert.Equal(new[] { 0x11, 0x22, 0x11, 0x11, 0x11, 0x11 }, pixels);
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
        }
    }
}
