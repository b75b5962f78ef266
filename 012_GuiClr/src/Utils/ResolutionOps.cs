using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GuiClr.Utils
{
    /// <summary> 
    /// Class containing GuiClr.Utils helper operations for resolution sizes
    /// </summary>
    public static class ResolutionOps
    {
        /// <summary>
        /// The precision of the aspect ratio tolerance, in other words how many decimal points out the aspect ratio
        /// calculation can be to be considered a match
        /// </summary>
        private const double k_apsectRatioTolerance = 0.01;

        /// <summary>
        /// The number of significant digits to round to before sorting by closest match
        /// </summary>
        private const int k_roundingSignificantDigits = 5;

        /// <summary>
        /// The reference ratios are rounded the same way as the measured ratio, so the two compare
        /// on equal precision.
        /// </summary>
        private static readonly double k_apsectRatio16x9 = Math.Round((16.0 / 9.0), k_roundingSignificantDigits);

        private static readonly double k_apsectRatio3x2 = Math.Round((3.0 / 2.0), k_roundingSignificantDigits);

        private static readonly double k_apsectRatio4x3 = Math.Round((4.0 / 3.0), k_roundingSignificantDigits);

        private static readonly double k_apsectRatio5x4 = Math.Round((5.0 / 4.0), k_roundingSignificantDigits);

        /// <summary>
        /// A static dictionary mapping of aspect ratios to their corresponding list of resolutions
        /// </summary>
        private static readonly Dictionary<AspectRatio, IEnumerable<Size>> k_resolutionsDictionary =
            new Dictionary<AspectRatio, IEnumerable<Size>>();

        /// <summary>
        /// A static dictionary list of default resolutions to use in the case that an aspect ratio 
        /// of AspectRatio_Other is passed in with an input size that is not within the aspect ratio tolerance
        /// of an existing aspect ratio
        /// </summary>
        private static readonly List<Size> k_defaultResolutions = new List<Size>();

        /// <summary> Initializes the static class</summary>
        static ResolutionOps()
        {
            // 16x9
            {
                List<Size> resolutions = new List<Size>();
                resolutions.Add(new Size(192, 108));
                resolutions.Add(new Size(384, 216));
                resolutions.Add(new Size(768, 432));
                resolutions.Add(new Size(1280, 720));
                resolutions.Add(new Size(1920, 1080));
                resolutions.Add(new Size(2560, 1440));
                resolutions.Add(new Size(3072, 1728));
                resolutions.Add(new Size(3840, 2160));
                resolutions.Add(new Size(4608, 2592));
                resolutions.Add(new Size(4944, 2784));
                resolutions.Add(new Size(6016, 3384));
                resolutions.Add(new Size(7360, 4128));

                // The rotated list is a lazy Select over the same list, so it reflects that list
                // at the time it is enumerated.
                k_resolutionsDictionary.Add(AspectRatio.AspectRatio_16x9, resolutions);
                k_resolutionsDictionary.Add(AspectRatio.AspectRatio_Rotated_16x9,
                    resolutions.Select(r => new Size(r.Height, r.Width)));
            }

            // 3x2
            {
                List<Size> resolutions = new List<Size>();
                resolutions.Add(new Size(225, 150));
                resolutions.Add(new Size(450, 300));
                resolutions.Add(new Size(900, 600));
                resolutions.Add(new Size(1500, 1000));
                resolutions.Add(new Size(2000, 1335));
                resolutions.Add(new Size(4000, 2670));
                resolutions.Add(new Size(4864, 3248));
                resolutions.Add(new Size(4944, 3280));
                resolutions.Add(new Size(6016, 4008));
                resolutions.Add(new Size(6576, 4384));
                resolutions.Add(new Size(6720, 4488));

                k_resolutionsDictionary.Add(AspectRatio.AspectRatio_3x2, resolutions);
                k_resolutionsDictionary.Add(AspectRatio.AspectRatio_Rotated_3x2,
                    resolutions.Select(r => new Size(r.Height, r.Width)));
            }

            // 4x3
            {
                List<Size> resolutions = new List<Size>();
                resolutions.Add(new Size(160, 120));
                resolutions.Add(new Size(320, 240));
                resolutions.Add(new Size(640, 480));
                resolutions.Add(new Size(768, 576));
                resolutions.Add(new Size(800, 600));
                resolutions.Add(new Size(1024, 768));
                resolutions.Add(new Size(1280, 960));
                resolutions.Add(new Size(1600, 1200));
                resolutions.Add(new Size(2048, 1536));
                resolutions.Add(new Size(2592, 1944));
                // This entry appears twice, so the 4x3 list yields the size twice.
                resolutions.Add(new Size(2592, 1944));
                resolutions.Add(new Size(2800, 2100));

                k_resolutionsDictionary.Add(AspectRatio.AspectRatio_4x3, resolutions);
                k_resolutionsDictionary.Add(AspectRatio.AspectRatio_Rotated_4x3,
                    resolutions.Select(r => new Size(r.Height, r.Width)));
            }

            // 5x4
            {
                List<Size> resolutions = new List<Size>();
                resolutions.Add(new Size(160, 128));
                resolutions.Add(new Size(320, 256));
                resolutions.Add(new Size(640, 512));
                resolutions.Add(new Size(1280, 1024));

                k_resolutionsDictionary.Add(AspectRatio.AspectRatio_5x4, resolutions);
                k_resolutionsDictionary.Add(AspectRatio.AspectRatio_Rotated_5x4,
                    resolutions.Select(r => new Size(r.Height, r.Width)));
            }

            k_defaultResolutions.Add(new Size(160, 120));
            k_defaultResolutions.Add(new Size(320, 240));
            k_defaultResolutions.Add(new Size(640, 480));
            k_defaultResolutions.Add(new Size(800, 600));
            k_defaultResolutions.Add(new Size(1024, 768));
            k_defaultResolutions.Add(new Size(1600, 1200));
            k_defaultResolutions.Add(new Size(2048, 1536));
            k_defaultResolutions.Add(new Size(2800, 2100));
            // Other maps to the default list, and the same list is the fallback in
            // GetSupportedResolutions_.
            k_resolutionsDictionary.Add(AspectRatio.AspectRatio_Other, k_defaultResolutions);
        }

        /// <summary>
        /// Gets the aspect ratio enum value that the given resolution belongs to
        /// </summary>
        /// <param name="resolution">the resolution to check</param>
        /// <returns>the close aspect ratio match if any is obtained</returns>
        public static AspectRatio GetAspectRatio(this Size resolution)
        {
            return GetAspectRatio_(resolution.Width, resolution.Height);
        }

        /// <summary>
        /// Gets the aspect ratio enum value that the given width and height belong to
        /// </summary>
        /// <param name="width">the width to check</param>
        /// <param name="height">the height to check</param>
        /// <returns>the close aspect ratio match if any is obtained</returns>
        public static AspectRatio GetAspectRatio(double width, double height)
        {
            return GetAspectRatio_(width, height);
        }

        /// <summary>
        /// Returns a list of resolutions that are supported by the given aspect ratio
        /// </summary>
        /// <param name="aspectRatio">the aspect ratio to get the list of supported resolutions for</param>
        /// <returns>the list of resolutions supported by the given aspect ratio</returns>
        public static IEnumerable<Size> GetSupportedResolutions(AspectRatio aspectRatio)
        {
            return GetSupportedResolutions_(aspectRatio);
        }

        /// <summary>
        /// Returns a list of resolutions that are supported by the given resolution's aspect ratio
        /// </summary>
        /// <param name="resolution">the resolution to get the aspect ratio from and the aspect ratio's corresponding
        /// supported resolutions</param>
        /// <returns>the list of supported resolutions supported by the given resolution's aspect ratio</returns>
        public static IEnumerable<Size> GetSupportedResolutions(Size resolution)
        {
            return GetSupportedResolutions_(resolution.Width, resolution.Height);
        }

        /// <summary>
        /// Returns a list of resolutions that are supported by the given width and height's aspect ratio
        /// </summary>
        /// <param name="width">the width to get the aspect ratio from and the aspect ratio's corresponding
        /// supported resolutions</param>
        /// <param name="height">the height to get the aspect ratio from and the aspect ratio's corresponding
        /// supported resolutions</param>
        /// <returns>the list of supported resolutions supported by the given width and height's aspect ratio</returns>
        public static IEnumerable<Size> GetSupportedResolutions(double width, double height)
        {
            return GetSupportedResolutions_(width, height);
        }

        /// <summary>
        /// Returns a list of resolutions that are supported by the given resolution's aspect ratio that are also smaller or equal than 
        /// the maximum resolution
        /// </summary>
        /// <param name="resolution">the resolution to get the aspect ratio from and the aspect ratio's corresponding
        /// supported resolutions</param>
        /// <param name="maxResolution">the maximum resolution to filter the supported resolutions by</param>
        /// <returns>the list of supported resolutions supported by the given resolution's aspect ratio that are smaller
        /// or equal to the maximum resolution</returns>
        public static IEnumerable<Size> GetSupportedResolutions(Size resolution, Size maxResolution)
        {
            return GetSupportedResolutions(resolution.Width, resolution.Height, maxResolution.Width,
                maxResolution.Height);
        }

        /// <summary>
        /// Returns a list of resolutions that are supported by the given resolutions's aspect ratio that are also smaller or equal than 
        /// the maximum resolution
        /// </summary>
        /// <param name="width">the width to get the aspect ratio from and the aspect ratio's corresponding
        /// supported resolutions</param>
        /// <param name="height">the height to get the aspect ratio from and the aspect ratio's corresponding
        /// supported resolutions</param>
        /// <param name="maxWidth">the max width to filter the supported resolutions by</param>
        /// <param name="maxHeight">the max height to filter the supported resolutions by</param>
        /// <returns>the list of supported resolutions supported by the given resolutions's aspect ratio that are smaller
        /// or equal to the maximum resolution</returns>
        public static IEnumerable<Size> GetSupportedResolutions(double width, double height, double maxWidth, double maxHeight)
        {
            // Both dimensions must fit within the maximum, and a size equal to the maximum is
            // kept.
            return GetSupportedResolutions_(width, height).Where(r => r.Width <= maxWidth && r.Height <= maxHeight);
        }

        /// <summary>
        /// Returns a resolution that is adjusted from the original resolution to fit
        /// within the target resolution's aspect ratio.
        /// </summary>
        /// <param name="resolution">The resolution to be cropped from.</param>
        /// <param name="targetResolution">The resolution defining the target aspect ratio.</param>
        /// <returns>The cropped resolution.</returns>
        public static Size CropToSameAspectRatio(Size resolution, Size targetResolution)
        {
            // Short circuit if the target resolution is the same as the original
            if (resolution == targetResolution)
            {
                return resolution;
            }

            // Short circuit if resolution or target are zero
            if ((Math.Abs(resolution.Width) < Double.Epsilon) || (Math.Abs(resolution.Height) < Double.Epsilon) ||
                (Math.Abs(targetResolution.Width) < Double.Epsilon) || (Math.Abs(targetResolution.Height) < Double.Epsilon))
            {
                return resolution;
            }

            // Short circuit if their aspect ratios match and are not 'other'
            AspectRatio currentAspectRatio = resolution.GetAspectRatio();
            AspectRatio targetAspectRatio = targetResolution.GetAspectRatio();
            // When both are the same known ratio, the sizes are already within tolerance of each
            // other and cropping would change nothing visible. Two Other values can still differ,
            // so they fall through to the exact crop.
            if ((currentAspectRatio != AspectRatio.AspectRatio_Other) &&
                (currentAspectRatio == targetAspectRatio))
            {
                return resolution;
            }

            double width = resolution.Width;
            double height = resolution.Height;
            double aspectRatio = resolution.Width / resolution.Height;
            double targetAspectRatioFraction = (targetResolution.Width / targetResolution.Height);
            // Only one axis shrinks, so the result always fits inside the original. Example:
            // 1000x1000 to 16:9 gives a height of 562.5.
            if (aspectRatio < targetAspectRatioFraction)
            {
                // Crop height if the image is taller than the target
                height = resolution.Width / targetAspectRatioFraction;
            }
            else if (aspectRatio > targetAspectRatioFraction)
            {
                // Crop width if the image is wider than the target
                width = resolution.Height * targetAspectRatioFraction;
            }

            return new Size(width, height);
        }

        /// <summary>
        /// Gets the corresponding height for the given aspect ratio and width
        /// </summary>
        /// <param name="aspectRatio">the aspect ratio to use to convert the width into the height</param>
        /// <param name="width">the width to use to convert into the height</param>
        /// <returns>the corresponding height for the given aspect ratio and width</returns>
        public static double GetCorrespondingHeight(AspectRatio aspectRatio, double width)
        {
            // Other has no fixed ratio, so 0 signals that there is no answer.
            if (aspectRatio == AspectRatio.AspectRatio_Other)
            {
                return 0;
            }

            double aspectRatioFraction = GetAspectRatioFraction_(aspectRatio);
            if (Math.Abs(aspectRatioFraction) < Double.Epsilon)
            {
                return 0;
            }
            else
            {
                return width / aspectRatioFraction;
            }
        }

        /// <summary>
        /// Gets the corresponding width for the given aspect ratio and height
        /// </summary>
        /// <param name="aspectRatio">the aspect ratio to use to convert the height into the width</param>
        /// <param name="height">the height to use to convert into the width</param>
        /// <returns>the corresponding width for the given aspect ratio and height</returns>
        public static double GetCorrespondingWidth(AspectRatio aspectRatio, double height)
        {
            if (aspectRatio == AspectRatio.AspectRatio_Other)
            {
                return 0;
            }

            double aspectRatioFraction = GetAspectRatioFraction_(aspectRatio);
            if (Math.Abs(aspectRatioFraction) < Double.Epsilon)
            {
                return 0;
            }
            else
            {
                return height * aspectRatioFraction;
            }
        }

        /// <summary> Gets the aspect ratio tolerance</summary>
        public static double AspectRatioTolerance
        {
            get { return k_apsectRatioTolerance; }
        }
        /// <summary>
        /// Gets the aspect ratio fraction corresponding to the given aspect ratio enum value
        /// </summary>
        /// <param name="ratio">the aspect ratio enum value</param>
        /// <returns>the aspect ratio fraction corresponding to the given aspect ratio enum value</returns>
        private static double GetAspectRatioFraction_(AspectRatio ratio)
        {
            switch (ratio)
            {
                case AspectRatio.AspectRatio_16x9:
                    return k_apsectRatio16x9;
                case AspectRatio.AspectRatio_Rotated_16x9:
                    // Rotated ratios are the reciprocal, e.g. 9:16 gives about 0.5625.
                    return (1.0 / k_apsectRatio16x9);
                case AspectRatio.AspectRatio_3x2:
                    return k_apsectRatio3x2;
                case AspectRatio.AspectRatio_Rotated_3x2:
                    return (1.0 / k_apsectRatio3x2);
                case AspectRatio.AspectRatio_4x3:
                    return k_apsectRatio4x3;
                case AspectRatio.AspectRatio_Rotated_4x3:
                    return (1.0 / k_apsectRatio4x3);
                case AspectRatio.AspectRatio_5x4:
                    return k_apsectRatio5x4;
                case AspectRatio.AspectRatio_Rotated_5x4:
                    return (1.0 / k_apsectRatio5x4);
                default:
                    // Other and unknown values give 0, which callers treat as "no ratio".
                    return 0.0;
            }
        }

        /// <summary>
        /// Gets the aspect ratio enum value that the given width and height belong to
        /// </summary>
        /// <param name="width">the width to check</param>
        /// <param name="height">the height to check</param>
        /// <returns>the close aspect ratio match if any is obtained</returns>
        private static AspectRatio GetAspectRatio_(double width, double height)
        {
            if (Math.Abs(width) < Double.Epsilon || Math.Abs(height) < Double.Epsilon)
            {
                return AspectRatio.AspectRatio_Other;
            }

            // Rounding before differencing keeps tiny float noise from affecting the tolerance
            // test and the ordering.
            double aspectRatio = Math.Round(width / height, k_roundingSignificantDigits);

            List<Tuple<AspectRatio, double>> aspectRatioPairs = new List<Tuple<AspectRatio, double>>();
            aspectRatioPairs.Add(new Tuple<AspectRatio, double>(AspectRatio.AspectRatio_16x9,
                Math.Round(Math.Abs(aspectRatio - k_apsectRatio16x9), k_roundingSignificantDigits)));

            aspectRatioPairs.Add(new Tuple<AspectRatio, double>(AspectRatio.AspectRatio_Rotated_16x9,
                Math.Round(Math.Abs(aspectRatio - (1.0 / k_apsectRatio16x9)), k_roundingSignificantDigits)));

            aspectRatioPairs.Add(new Tuple<AspectRatio, double>(AspectRatio.AspectRatio_3x2,
                Math.Round(Math.Abs(aspectRatio - k_apsectRatio3x2), k_roundingSignificantDigits)));

            aspectRatioPairs.Add(new Tuple<AspectRatio, double>(AspectRatio.AspectRatio_Rotated_3x2,
                Math.Round(Math.Abs(aspectRatio - (1.0 / k_apsectRatio3x2)), k_roundingSignificantDigits)));

            aspectRatioPairs.Add(new Tuple<AspectRatio, double>(AspectRatio.AspectRatio_4x3,
                Math.Round(Math.Abs(aspectRatio - k_apsectRatio4x3), k_roundingSignificantDigits)));

            aspectRatioPairs.Add(new Tuple<AspectRatio, double>(AspectRatio.AspectRatio_Rotated_4x3,
                Math.Round(Math.Abs(aspectRatio - (1.0 / k_apsectRatio4x3)), k_roundingSignificantDigits)));

            aspectRatioPairs.Add(new Tuple<AspectRatio, double>(AspectRatio.AspectRatio_5x4,
                Math.Round(Math.Abs(aspectRatio - k_apsectRatio5x4), k_roundingSignificantDigits)));

            aspectRatioPairs.Add(new Tuple<AspectRatio, double>(AspectRatio.AspectRatio_Rotated_5x4,
                Math.Round(Math.Abs(aspectRatio - (1.0 / k_apsectRatio5x4)), k_roundingSignificantDigits)));

            // Within 0.01 of a reference counts as a match, e.g. 2000x1335 gives about 1.498,
            // which matches 3:2.
            if (aspectRatioPairs.Count(arp => arp.Item2 <= k_apsectRatioTolerance) == 0)
            {
                return AspectRatio.AspectRatio_Other;
            }

            // The closest reference wins. Ties keep list order, because OrderBy is a stable sort.
            return aspectRatioPairs.OrderBy(arp => arp.Item2).First(arp => arp.Item2 <= k_apsectRatioTolerance).Item1;
        }

        /// <summary>
        /// Returns a list of resolutions that are supported by the given width and height's aspect ratio
        /// </summary>
        /// <param name="width">the width to get the aspect ratio from and the aspect ratio's corresponding
        /// supported resolutions</param>
        /// <param name="height">the height to get the aspect ratio from and the aspect ratio's corresponding
        /// supported resolutions</param>
        /// <returns>the list of supported resolutions supported by the given width and height's aspect ratio</returns>
        private static IEnumerable<Size> GetSupportedResolutions_(double width, double height)
        {
            Size resolution = new Size(width, height);
            AspectRatio aspectRatio = resolution.GetAspectRatio();
            IEnumerable<Size> resolutions = GetSupportedResolutions_(aspectRatio);

            // In the case that the aspect ratio given is not within the tolerance of a known aspect ratio
            // crop the whole list of resolutions to the given resolution's aspect ratio
            if (aspectRatio == AspectRatio.AspectRatio_Other)
            {
                // Other lists are cropped lazily to the caller's exact ratio, so the results match
                // the input shape rather than 4:3.
                return resolutions.Select(r => CropToSameAspectRatio(r, resolution));
            }

            return resolutions;
        }

        /// <summary>
        /// Returns a list of resolutions that are supported by the given aspect ratio
        /// </summary>
        /// <param name="aspectRatio">the aspect ratio to get the list of supported resolutions for</param>
        /// <returns>the list of resolutions supported by the given aspect ratio</returns>
        private static IEnumerable<Size> GetSupportedResolutions_(AspectRatio aspectRatio)
        {
            IEnumerable<Size> resolutions;
            // A missing key falls back to the defaults, so the result is never null.
            if (!k_resolutionsDictionary.TryGetValue(aspectRatio, out resolutions))
            {
                resolutions = k_defaultResolutions;
            }

            return resolutions;
        }
    }
}
