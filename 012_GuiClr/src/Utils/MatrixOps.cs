/*
 * Builds WPF affine matrices that map an input image into an output area, so that a chosen region
 * of interest fills the output without distortion and is then rotated about the output's center.
 * Each Translate, Scale and RotateAt call is appended to the matrix, so the steps apply in the
 * order written.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GuiClr.Utils
{
    /// <summary> 
    /// Class containing GuiClr.Utils helper operations for Matrix
    /// </summary>
    public class MatrixOps
    {
        /// <summary>
        /// The entire height and width at the origin.
        /// Use this applies to any semantics relating to "defaults" in the sense
        ///  that none of the image is obscurred.
        /// </summary>
        public static readonly Rect DefaultInputRoi = new Rect(new Point(0, 0), new Point(1, 1));

        /// <summary> The static logger for the class </summary>
        private static EagleClr.Logger ms_logger = new EagleClr.Logger("GuiClr.ImagePanel.ImagePanelOps");

        public static Matrix CreateTransformMatrix(Size inputSize, Rect inputRoi, Size outputSize, Rect outputRoi, Rotation rotation)
        {
            bool isSideways = RotationOps.IsSideways(rotation);

            Matrix transform = new Matrix();

            // Moves the input's center to the origin so the scalings that follow act about that
            // center.
            transform.Translate(-inputSize.Width / 2.0, -inputSize.Height / 2.0);
            transform.Scale(inputRoi.Width / inputSize.Width, inputRoi.Height / inputSize.Height);
            var fitSize = outputSize;
            // With a 90 or 270 degree rotation the ROI's width and height swap on screen, so the
            // fit is computed against the swapped size.
            var outputRoiSize = isSideways ? outputRoi.Size.FlipSideways() : outputRoi.Size;
            double outputRoiAspectRatio = outputRoiSize.Width / outputRoiSize.Height;
            double outputSizeAspectRatio = fitSize.Width / fitSize.Height;
            // Shrinks one side of the output so the ROI fits inside it at its own ratio; for
            // example, a 200x100 output (ratio 2) with an unrotated 1x1 ROI (ratio 1) takes the
            // else branch, giving fitSize 100x100 and realScale 100 in both axes.
            if (outputRoiAspectRatio > outputSizeAspectRatio)
            {
                fitSize.Height *= (outputSizeAspectRatio / outputRoiAspectRatio);
            }
            else if (outputSizeAspectRatio > outputRoiAspectRatio)
            {
                fitSize.Width *= (outputRoiAspectRatio / outputSizeAspectRatio);
            }
            Size realScale = new Size(fitSize.Width / outputRoiSize.Width, fitSize.Height / outputRoiSize.Height);
            transform.Scale(realScale.Width, realScale.Height);

            Point inputCenter = inputRoi.CenterPoint();
            Point outputCenter = outputRoi.CenterPoint();
            // Offsets the picture by the distance from the output ROI center to the input ROI
            // center, converted to output pixels by realScale.
            transform.Translate((inputCenter.X - outputCenter.X) * realScale.Width,
                                (inputCenter.Y - outputCenter.Y) * realScale.Height);

            // The origin, still at the image center, moves to the output's center, and the
            // rotation turns about that same point by 0, 90, 180 or 270 degrees.
            transform.Translate(0.5 * outputSize.Width, 0.5 * outputSize.Height);
            transform.RotateAt(RotationOps.ToDegree(rotation), outputSize.Width / 2.0, outputSize.Height / 2.0);

            return transform;
        }

        public static Matrix CreateTransformMatrix(Size inputSize, Rect inputRoi,
            Size intermediateSize, Rect intermediateRoi,
            Size outputSize, Rect outputRoi, Rotation rotation)
        {
            bool isSideways = RotationOps.IsSideways(rotation);

            Matrix transform = new Matrix();

            transform.Translate(-inputSize.Width / 2.0, -inputSize.Height / 2.0);
            // Scales first by inputRoi over inputSize and then by intermediateSize over inputSize;
            // a copy of inputRoi gets both scalings so that its center can be located in
            // intermediate coordinates.
            Size scale1 = new Size(inputRoi.Width / inputSize.Width, inputRoi.Height / inputSize.Height);
            transform.Scale(scale1.Width, scale1.Height);
            Rect sourceRoich3 = inputRoi;
            sourceRoich3.Scale(scale1.Width, scale1.Height);
            Size scale3 = new Size(intermediateSize.Width / inputSize.Width, intermediateSize.Height / inputSize.Height);
            transform.Scale(scale3.Width, scale3.Height);
            sourceRoich3.Scale(scale3.Width, scale3.Height);
            Point p3Center = sourceRoich3.CenterPoint();
            Point roich3Center = intermediateRoi.CenterPoint();
            // Shifts by the gap between that scaled center and intermediateRoi's center; the fit
            // and the final offset then use intermediateRoi's center in place of the input ROI
            // center.
            transform.Translate(p3Center.X - roich3Center.X, p3Center.Y - roich3Center.Y);

            var fitSize = outputSize;
            var outputRoiSize = isSideways ? outputRoi.Size.FlipSideways() : outputRoi.Size;
            double outputRoiAspectRatio = outputRoiSize.Width / outputRoiSize.Height;
            double outputSizeAspectRatio = fitSize.Width / fitSize.Height;
            if (outputRoiAspectRatio > outputSizeAspectRatio)
            {
                fitSize.Height *= (outputSizeAspectRatio / outputRoiAspectRatio);
            }
            else if (outputSizeAspectRatio > outputRoiAspectRatio)
            {
                fitSize.Width *= (outputRoiAspectRatio / outputSizeAspectRatio);
            }
            Size realScale = new Size(fitSize.Width / outputRoiSize.Width, fitSize.Height / outputRoiSize.Height);
            transform.Scale(realScale.Width, realScale.Height);

            Point outputCenter = outputRoi.CenterPoint();

            transform.Translate((roich3Center.X - outputCenter.X) * realScale.Width,
                                (roich3Center.Y - outputCenter.Y) * realScale.Height);

            transform.Translate(0.5 * outputSize.Width, 0.5 * outputSize.Height);
            transform.RotateAt(RotationOps.ToDegree(rotation), outputSize.Width / 2.0, outputSize.Height / 2.0);

            return transform;
        }
    }
}
