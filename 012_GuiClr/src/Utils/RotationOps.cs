using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GuiClr.Utils
{
    /// <summary> 
    /// Class containing GuiClr.Utils helper operations for rotation
    /// </summary>
    public static class RotationOps
    {
        /// <summary>
        /// Get the angle of rotation from a rotation
        /// </summary>
        /// <param name="rot">Rotation</param>
        /// <returns>Angle in degree</returns>
        public static int ToDegree(Rotation rot)
        {
            if (rot == Rotation.Rotate90)
            {
                return 90;
            }
            else if (rot == Rotation.Rotate180)
            {
                return 180;
            }
            else if (rot == Rotation.Rotate270)
            {
                return 270;
            }
            else
            {
                // Rotate0 and any unlisted value map to 0 degrees.
                return 0;
            }
        }

        public static int GetReverseRotationDegree(Rotation rot)
        {
            // A sideways turn is undone by the opposite sideways turn, while 0 and 180 undo
            // themselves.
            return IsSideways(rot) ? ToDegree(rot == Rotation.Rotate90 ? Rotation.Rotate270 : Rotation.Rotate90) : ToDegree(rot);
        }

        /// <summary>
        /// This method will return true if the rotation is sideways (90 or 270), else false.
        /// </summary>
        /// <param name="rotation">The rotation to check</param>
        /// <returns>This method will return true if the rotation is sideways (90 or 270), else false.</returns>
        public static bool IsSideways(this Rotation rotation)
        {
            return ((rotation == Rotation.Rotate90) || (rotation == Rotation.Rotate270));
        }

        /// <summary>
        /// Rotates ROI by the given rotation around the center of the unit square
        /// </summary>
        /// <param name="roi">ROI to rotate</param>
        /// <param name="rotation">Rotation to rotate with</param>
        /// <returns>The rotated ROI</returns>
        public static Rect RotateRoi(this Rect roi, Rotation rotation)
        {
            Matrix tempMatrix = Matrix.Identity;
            // The ROI is in unit coordinates, so it is rotated about (0.5, 0.5) to stay within the
            // unit square.
            tempMatrix.RotateAt(ToDegree(rotation), 0.5, 0.5);
            Rect rotatedRoIRoi = roi;
            // Rect.Transform returns the axis-aligned bounds of the transformed rectangle.
            rotatedRoIRoi.Transform(tempMatrix);
            return rotatedRoIRoi;
        }
    }
}
