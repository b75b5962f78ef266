using GuiClr.Utils;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace GuiClr.Geometry
{
    public class RectilinearTransform : ITransform
    {
        public RectilinearTransform(
            Size analyticsBoundsSize, // range of acceptable values for homography point {0.0, 1.0}
            Rect sourceRoi, // homography source ROI
            Rect inputRoi,
            Rotation imageRotation,
            Size viewSize)
        {
            // this is the transform between analytics points and on-screen points
            m_matrix = MatrixOps.CreateTransformMatrix(
                analyticsBoundsSize,
                new Rect(analyticsBoundsSize), 
                sourceRoi.Size,
                sourceRoi,
                viewSize,
                inputRoi,
                imageRotation);
        }

        public System.Windows.Point Transform(Point inputPoint)
        {
            // A single affine matrix, so straight lines stay straight.
            return m_matrix.Transform(inputPoint);
        }

        private readonly Matrix m_matrix;
    }
}
