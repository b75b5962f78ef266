using System.Collections.Generic;
using System.Windows;
using GuiClr.ImagePanel;
using Xunit;

namespace Tests.ImagePanel
{
    /// <summary>
    /// The rectangle motion mask is kept in the device setting as text: its limits, sensitivity and
    /// threshold and its included and excluded areas are read back as saved, a change is reported,
    /// and text that is no mask is refused.
    /// </summary>
    public class MotionMaskRectTests
    {
        [Fact]
        public void A_mask_survives_the_device_setting()
        {
            var mask = new MotionMaskRect(4, 2, 5, 0.5f, 0.25f);
            var changes = new List<MotionMaskRect>();
            mask.ValueChanged += changes.Add;
            mask.Sensitivity = 0.75f;
            Assert.Single(changes);

            mask.IncludeRects = new List<MaskItem> { new MaskItem(MaskItemType.Include, "Door", new Rect(0.1, 0.2, 0.3, 0.4), 0.9f, 0.1f) };
            mask.ExcludeRects = new List<MaskItem> { new MaskItem(MaskItemType.Exclude, "Tree", new Rect(0.5, 0.5, 0.25, 0.25)) };

            var copy = MotionMaskRect.Deserialize(MotionMaskRect.Serialize(mask));

            Assert.Equal((4, 2, 5), (copy.GetMaxIncludeRect(), copy.GetMaxExcludeRect(), copy.GetMaxTotalRect()));
            Assert.Equal((0.75f, 0.25f), (copy.Sensitivity, copy.Threshold));
            var door = Assert.Single(copy.IncludeRects);
            Assert.Equal(("Door", new Rect(0.1, 0.2, 0.3, 0.4), 0.9f, 0.1f), (door.Name, (Rect)door.Rect, door.Sensitivity, door.Threshold));
            var tree = Assert.Single(copy.ExcludeRects);
            Assert.Equal(("Tree", new Rect(0.5, 0.5, 0.25, 0.25)), (tree.Name, (Rect)tree.Rect));

            Assert.Null(MotionMaskRect.Deserialize("{\"MaxIncludeRects\":1}"));
            Assert.Null(MotionMaskRect.Deserialize("not a mask"));
        }
    }
}
