/*
 * Helpers for appearance-search results. They decide whether a result falls inside a requested
 * time window, map a fractional zoom rectangle into image coordinates, and pad and aspect-correct
 * an object's region of interest before an image is requested. They also build and parse file
 * names that carry a watch-list description. The time check tests the object time first and, only
 * for source results, a 2-second-buffered overlap of the result's own range. ROI padding uses the
 * configured maximum padding, read once when the class is first used.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using EagleCs;
using EagleClr;
using GuiClr.App;
using GuiClr.Configs;
using GuiClr.Search;
using GuiClr.Utils;

namespace GuiClr.Search
{
    public static class AppearanceSearchOps
    {
        private const string k_chipTimeFormat = "yyyyMMdd\\THHmmss.fff";

        public static TimeSpan k_timeRangeBufferSeconds = new TimeSpan(0, 0, 2);

        /// <summary>
        /// Read from the GuiManager config when the type initialises, so later config changes are
        /// not seen; the short overload passes half of it.
        /// </summary>
        private static readonly double k_maxPaddingPercent =
            GuiManager.Instance.ConfigItemManager.GetFloatConfigItem(
                ConfigItemNames.MaxPaddingPercent);

        private static float k_minSquareEdgeLength = 0.0005f;
        private static float k_minRoiArea = 0.000001f;
        public static uint k_requestedImageWidth = 256;
        public static uint k_requestedImageHeight = 256;

        private static Logger ms_logger = new Logger("GuiClr.Search.AppearanceSearchOps");

        public static bool IsResultInTimeRange(SearchResultAppearance result, TimeRange targetTimeRange)
        {
            // Non-source results pass only on object time. For example, a source result spanning
            // 10:00:00–10:00:05 matches a target starting at 10:00:06, because its end plus 2 s
            // reaches 10:00:07.
            if (IsResultObjectInTimeRange(result.ObjectTime, targetTimeRange)) return true;
            if (!result.IsSourceResult) return false;

            var sourceResultRangeInTimeRange = result.StartTime <= targetTimeRange.StartTime &&
                                               result.EndTime + k_timeRangeBufferSeconds >=
                                               targetTimeRange.StartTime;

            var sourceResultRangeContainsTargetRange = result.StartTime - k_timeRangeBufferSeconds <=
                                                       targetTimeRange.EndTime && result.EndTime >=
                                                       targetTimeRange.StartTime;

            if (sourceResultRangeInTimeRange || sourceResultRangeContainsTargetRange) return true;
            return false;
        }

        /// <summary>
        /// Example: imageRoi (100,50,200,100) with zoom (0.5,0.5,0.25,0.5) gives a rect at
        /// (200,100) sized 50x50.
        /// </summary>
        public static Rect GetAdjustedZoomRoi(this Rect inputZoomRoi, Rect imageRoi) // 0-1fracs of imageroi
        {
            return new Rect(
                new Point(imageRoi.Left + imageRoi.Width * inputZoomRoi.Left,
                    imageRoi.Top + imageRoi.Height * inputZoomRoi.Top),
                new Size(imageRoi.Width * inputZoomRoi.Width,
                    imageRoi.Height * inputZoomRoi.Height));
        }

        public static bool IsResultObjectInTimeRange(DateTime objectTime, TimeRange targetTimeRange)
        {
            // The start is exclusive and the end inclusive, so an object exactly at StartTime does
            // not match.
            return targetTimeRange.StartTime < objectTime && targetTimeRange.EndTime >= objectTime;
        }

        public static IRoiGeometry
            GetPaddedRoiFromObject(this IRoiGeometry roi, IEntityInfoCamera entityInfoCamera) // static fn
        {
            // Requests a square 256x256 aspect ratio.
            return GetPaddedRoiFromObject(roi, entityInfoCamera, new Size(k_requestedImageWidth, k_requestedImageHeight),
                k_maxPaddingPercent / 2);
        }

        // The incoming roi needs to be an aspectratio correct roi (for requested ar)

        public static IRoiGeometry GetPaddedRoiFromObject(IRoiGeometry roi, IEntityInfoCamera entityInfoCamera,
            Size requestedAspectRatio, double padding = 0)
        {
            var retRoi = roi;
            // Without a camera or camera Id the roi is returned unpadded and uncorrected.
            if (entityInfoCamera == null || entityInfoCamera.Id == null) return retRoi;
            var entityInfoCameraConcrete = entityInfoCamera;
            if (entityInfoCameraConcrete == null) return retRoi;

            var rectTemp = retRoi.BoundingRectangle;
            // Padding scales with the box itself, so padding 0.1 on a 0.2-wide box expands by
            // 0.02.
            retRoi = retRoi.ExpandBy(rectTemp.Width * padding, rectTemp.Height * padding);

            // The epsilon comparison means any clipping by the unit square discards the padding.
            if (!retRoi.ClipToUnit().IsRoughlyEqualTo(retRoi, double.Epsilon))
                retRoi = roi; // Undo expansion if it didnt work well

            var originalImageBounds = new Rect(0, 0, entityInfoCameraConcrete.DefaultWidth,
                entityInfoCameraConcrete.DefaultHeight); // camera adjusted bounds

            if (originalImageBounds.IsEmptyOrZeroArea()) return retRoi;
            retRoi = retRoi.AspectRatioCorrectRoi(originalImageBounds, requestedAspectRatio);

            // Now expand it to a minimum ROI size

            var roiArea = GeometryOps.Area(retRoi.BoundingRectangle);

            // For example, a 0.001 x 0.0005 box has area 5e-7, below 1e-6. It is grown by the
            // minimum edge length and moved back inside the camera bounds.
            if (roiArea < k_minRoiArea)
            {
                ms_logger.Warning(
                    string.Format("ROI area smaller than allowed minimum. Received:{0}, Minimum: {1}", roiArea,
                        k_minRoiArea));
                retRoi = retRoi.ExpandBy(k_minSquareEdgeLength, k_minSquareEdgeLength)
                    .MoveIntoBounds(originalImageBounds);
            }

            ms_logger.Debug("Original ROI: {0}, Padded ROI: {1}", roi, retRoi);
            return retRoi;
        }

        public static string GetFilenameFromFaceWatchListDescription(ISearchResultAppearance result, string description)
        {
            // Remove brackets because of how we denote searchterm (userdended clip vs face)
            description = description.Replace("[", "");
            description = description.Replace("]", "");
            // Remove slashes and question marks that are invalid filename characters
            var descriptionClean = string.Join("_", description.Split(Path.GetInvalidFileNameChars()));
            // Brackets are stripped from the description, so the '[' appended here is the first
            // one. GetFaceWatchListDescriptionFromFilename splits on it.
            return descriptionClean + "[" + result.DeviceId + "_" + result.ObjectTime.ToString(k_chipTimeFormat) +
                   "_" +
                   result.ObjectId + "]";
        }

        public static string GetFaceWatchListDescriptionFromFilename(string filename)
        {
            var tokens = filename.Split('[');
            var first = tokens.FirstOrDefault();
            // This returns the cleaned description, with invalid characters turned into '_', and
            // not the original text. A name starting with '[' gives an empty first token and is
            // returned whole.
            if (!string.IsNullOrEmpty(first)) return first;
            return filename;
        }
    }
}
