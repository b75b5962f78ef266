/*
 * Maps a point on a fisheye sensor image to a point in a view. The point is unwrapped onto a unit
 * sphere, rotated by yaw, pitch and roll, and projected again. It is projected as a fisheye image,
 * or as a flat rectilinear one when the diagonal field of view is below 115 degrees, and the
 * result is then shifted so the output image sits centred in the view. The constructor precomputes
 * the per-axis field of view, the range the projections divide by, and the rotation matrix, so
 * Transform only does per-point math. All fields are readonly, so an instance never changes after
 * construction.
 */
using System;
using System.Numerics;
using System.Windows;
using GuiClr.Utils;

namespace GuiClr.Geometry
{
    public class FisheyeTransform : ITransform
    {
        public FisheyeTransform(
            float diagonalFov,
            float yawDegrees,
            float pitchDegrees,
            float rollDegrees,
            Size sensorSize,
            Size outputImageSize,
            Size viewSize)
        {
            // The threshold picks both the FOV split and the projection that Transform uses; FOV
            // and range are always computed by the same pair of helpers.
            m_bFlat = diagonalFov < k_fRectilinearFovThreshold;
            if (m_bFlat)
            {
                m_fieldOfView = ComputeFlatComponentizedFov_(outputImageSize, diagonalFov);
                m_range = ComputeFlatRange_(m_fieldOfView);
            }
            else
            {
                m_fieldOfView = ComputeFisheyeComponentizedFov_(outputImageSize, diagonalFov);
                m_range = ComputeFisheyeRange_(m_fieldOfView);
            }

            // Yaw, pitch and roll are fixed here, so a change of angles needs a new instance.
            m_rotationMatrix = ComputeRotationMatrix_(yawDegrees, pitchDegrees, rollDegrees);
            m_sensorSize = sensorSize;
            m_outputImageSize = outputImageSize;
            m_viewSize = viewSize;
        }

        public Point Transform(Point inputPoint)
        {
            Vector3 xyz = ConvertFisheye2dTo3d_(inputPoint);
            xyz = Vector3.Transform(xyz, m_rotationMatrix);
            Point result = m_bFlat
                ? Convert3dToFlat2d_(xyz)
                : Convert3dToFisheye2d_(xyz);

            // Centres the output image in the view; e.g. a view 800 wide with a 640-wide output
            // shifts x by 80, and a smaller view gives a negative offset.
            double viewOriginX = 0.5 * (m_viewSize.Width - m_outputImageSize.Width);
            double viewOriginY = 0.5 * (m_viewSize.Height - m_outputImageSize.Height);
            return new Point(result.X + viewOriginX, result.Y + viewOriginY);
        }

        private Vector3 ConvertFisheye2dTo3d_(Point inputPoint)
        {
            // Sensor coordinates are scaled to [-1,1] on each axis, so the sensor centre becomes
            // (0,0) and the middle of the right edge becomes (1,0).
            var theta = 2.0 * inputPoint.X / m_sensorSize.Width - 1;
            var phi = 2.0 * inputPoint.Y / m_sensorSize.Height - 1;

            double lon = Math.Atan2(phi, theta);
            // Latitude is pi/2 at the centre and 0 at radius 1, so the circle inscribed in the
            // sensor spans a hemisphere; corners reach radius sqrt(2) and get negative latitude,
            // i.e. points behind the sensor plane.
            double lat = (1 - Math.Sqrt(theta * theta + phi * phi)) * Math.PI / 2;

            double sin_lon = Math.Sin(lon);
            double cos_lon = Math.Cos(lon);
            double sin_lat = Math.Sin(lat);
            double cos_lat = Math.Cos(lat);

            // A unit vector with Z along the optical axis; e.g. the sensor centre gives (0,0,1)
            // and the right-edge midpoint gives (1,0,0).
            return new Vector3(
                Convert.ToSingle(cos_lat * cos_lon),
                Convert.ToSingle(cos_lat * sin_lon),
                Convert.ToSingle(sin_lat));
        }

        private Point Convert3dToFlat2d_(Vector3 xyz)
        {
            // Acos(Z) is the angle from the optical axis, and its tangent is the distance from the
            // axis on the plane Z=1; e.g. 30 degrees gives 0.577.
            double ratio = Math.Tan(Math.Acos(xyz.Z));
            // Near 90 degrees the tangent explodes, so a ratio of 1e6 or more is replaced by the
            // output image's diagonal length in pixels.
            double effRatio = Math.Abs(ratio) < 1e6
                ? ratio
                : Math.Sqrt(m_outputImageSize.Width * m_outputImageSize.Width + m_outputImageSize.Height * m_outputImageSize.Height);
            double rad = Math.Sqrt(xyz.X * xyz.X + xyz.Y * xyz.Y);
            // A point on the axis has rad near zero; scale 1 avoids dividing by it, and X and Y
            // are about zero anyway.
            double scale = rad <= 1e-6 ? 1 : effRatio / rad;
            // Dividing by the range (tan of half the FOV) maps the FOV edges to -1 and +1 before
            // they are converted to pixels below.
            double x = xyz.X * scale / m_range.Width;
            double y = xyz.Y * scale / m_range.Height;
            // Points behind the camera (Z<0) cannot be shown on a flat projection and all collapse
            // to the image's top-left corner.
            if (xyz.Z >= 0)
            {
                x = (x + 1.0) * m_outputImageSize.Width / 2.0;
                y = (y + 1.0) * m_outputImageSize.Height / 2.0;
            }
            else
            {
                x = 0.0;
                y = 0.0;
            }

            return new Point(x, y);
        }

        private Point Convert3dToFisheye2d_(Vector3 xyz)
        {
            double dist = Math.Sqrt(xyz.X * xyz.X + xyz.Y * xyz.Y);
            // On the axis dist is 0; using 1 avoids a divide by zero, and X and Y are zero there
            // anyway.
            double r = dist > 0 ? dist : 1;
            // The angle from the axis is divided by pi, so 90 degrees gives 0.5; with a 180 degree
            // horizontal FOV the range is 1, so a point at 90 degrees on +X lands at
            // (0.5/1+0.5)*Width, the right edge.
            double theta = Math.Atan2(dist, xyz.Z) / Math.PI;
            return new Point(
                (xyz.X / r * theta / m_range.Width + 0.5) * m_outputImageSize.Width,
                (xyz.Y / r * theta / m_range.Height + 0.5) * m_outputImageSize.Height);
        }

        private static Matrix4x4 ComputeRotationMatrix_(float yawDegrees, float pitchDegrees, float rollDegrees)
        {
            Matrix4x4 matrixPitch = Matrix4x4.CreateRotationX(
                GeometryOps.DegreesToRadians(pitchDegrees));
            Matrix4x4 matrixYaw = Matrix4x4.CreateRotationY(
                GeometryOps.DegreesToRadians(yawDegrees));
            Matrix4x4 matrixRoll = Matrix4x4.CreateRotationZ(
                GeometryOps.DegreesToRadians(rollDegrees));
            // System.Numerics uses row vectors, so in Vector3.Transform this product applies roll
            // first, then yaw, then pitch.
            return Matrix4x4.Multiply(
                Matrix4x4.Multiply(matrixRoll, matrixYaw),
                matrixPitch);
        }

        private static Size ComputeFisheyeComponentizedFov_(Size viewSize, float diagonalFov)
        {
            // Diagonal FOV divided by sqrt(2) is the per-axis FOV of a square image.
            double d = (double)diagonalFov / Math.Sqrt(2.0);

            // A zero dimension would make the aspect ratio divide by zero, so a square split is
            // returned instead.
            if (viewSize.Width == 0 || viewSize.Height == 0)
                return new Size(d, d);

            var result = new Size();
            double aspect;
            if (viewSize.Width >= viewSize.Height)
            {
                aspect = viewSize.Width / viewSize.Height;
                // The long side gets d times the aspect ratio, capped at 2, and the short side is
                // that divided by the aspect; e.g. 1920x1080 at 180 degrees gives d=127.3, width
                // 226.3 and height 127.3.
                result.Width = d * Math.Min((double)aspect, 2.0);
                result.Height = result.Width / aspect;
            }
            else
            {
                aspect = viewSize.Height / viewSize.Width;
                result.Height = d * Math.Min((double)aspect, 2.0);
                result.Width = result.Height / aspect;
            }

            return result;
        }

        private static Size ComputeFisheyeRange_(Size fieldOfView)
        {
            // Dividing by 180 matches the angle/pi form used in Convert3dToFisheye2d_, so a point
            // at half the FOV lands at +-0.5.
            return new Size(fieldOfView.Width / 180.0, fieldOfView.Height / 180.0);
        }

        private static Size ComputeFlatComponentizedFov_(Size viewSize, float diagonalFov)
        {
            // radX is the tangent of half the diagonal FOV, with the FOV capped below 360; radY is
            // half the output diagonal in pixels.
            double radX = Math.Tan((0.5f * Math.Min(diagonalFov, 359.0f)) * Math.PI / 180.0);
            double radY = 0.5 * Math.Sqrt(viewSize.Width * viewSize.Width + viewSize.Height * viewSize.Height);
            // Each axis FOV is twice atan(radX * half side / half diagonal); e.g. a 4x3 output at
            // 90 degrees gives 2*atan(2/2.5)=77.3 degrees wide and 2*atan(1.5/2.5)=61.9 degrees
            // high.
            var result = new Size(
                Math.Atan2(radX * 0.5 * viewSize.Width, radY) * 2.0 * 180.0 / Math.PI,
                Math.Atan2(radX * 0.5 * viewSize.Height, radY) * 2.0 * 180.0 / Math.PI);
            // A negative angle is wrapped into the 0 to 360 degree range.
            if (result.Width < 0)
                result.Width += 360.0;
            if (result.Height < 0)
                result.Height += 360.0;

            return result;
        }

        private static Size ComputeFlatRange_(Size fieldOfView)
        {
            // The range is the half-width of the image on the plane Z=1, which is what
            // Convert3dToFlat2d_ divides by.
            return new Size(
                Math.Tan((0.5 * fieldOfView.Width) * Math.PI / 180.0),
                Math.Tan((0.5 * fieldOfView.Height) * Math.PI / 180.0));
        }

        private readonly bool m_bFlat;
        private readonly Matrix4x4 m_rotationMatrix;
        private readonly Size m_fieldOfView;
        private readonly Size m_range;
        private readonly Size m_sensorSize;
        private readonly Size m_outputImageSize;
        private readonly Size m_viewSize;
        /// <summary>
        /// Diagonal FOVs below this value use the flat projection; this value and above use the
        /// fisheye projection.
        /// </summary>
        private static readonly float k_fRectilinearFovThreshold = 115.0f;
    }
}
