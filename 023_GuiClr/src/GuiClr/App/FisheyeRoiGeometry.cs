/*
 * Implements the region operations for the fisheye shape by delegating each one to its Quad and
 * wrapping the result in a new FisheyeRoiGeometry.
 */
namespace GuiClr.App
{
    public partial class FisheyeRoiGeometry : BaseRoiGeometry
    {
        [return: global::System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool IsRoughlyEqualTo(IRoiGeometry other, double threshold)
        {
            // Checks run in order: the same instance is equal, null is not, a different shape type
            // is not, and otherwise the quads are compared within threshold.
            if (object.ReferenceEquals(other, this))
            {
                return true;
            }
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            FisheyeRoiGeometry fisheyeRoiGeometry = other as FisheyeRoiGeometry;
            if (fisheyeRoiGeometry == null)
            {
                return false;
            }
            return Quad.IsRoughlyEqualTo(fisheyeRoiGeometry.Quad, threshold);
        }

        public override IRoiGeometry AspectRatioCorrectRoi(global::System.Windows.Rect sourceDisplay, global::System.Windows.Size requestedSize)
        {
            // Each transform builds a new instance around the Quad's result instead of changing
            // this one, so the original stays usable after the call.
            return new FisheyeRoiGeometry(Quad.AspectRatioCorrectRoi(sourceDisplay, requestedSize));
        }

        public override IRoiGeometry ClipToUnit()
        {
            return new FisheyeRoiGeometry(Quad.ClipToUnit());
        }

        public override IRoiGeometry ExpandBy(double dx, double dy)
        {
            return new FisheyeRoiGeometry(Quad.ExpandBy(dx, dy));
        }

        public override IRoiGeometry MoveIntoBounds(global::System.Windows.Rect bounds)
        {
            return new FisheyeRoiGeometry(Quad.MoveIntoBounds(bounds));
        }
    }
}
