/*
 * Translates saved-view values between the native CmnSys structures and enums and their managed
 * counterparts. The rectangle and transport settings conversions read through native pointers, and
 * the region-of-interest conversion writes into a native struct the caller owns. The enum
 * conversions work in both directions, and any value not listed falls back to a fixed default for
 * that direction. Those defaults are not always symmetric: an unknown stream mode stays unknown
 * when read from native but becomes live when written back.
 */
namespace GuiClr.SavedViews
{
    public partial class Convert
    {
        /// <summary>
        /// The bounds pointer must point to a valid native rectangle. Left and top set the
        /// location, and width and height set the size; left 10, top 20, width 100 and height 50
        /// give a rectangle whose right edge is 110 and bottom edge is 70.
        /// </summary>
        public static unsafe System.Drawing.RectangleF ToManaged(
            CmnSys.NativeRect* bounds)
        {
            System.Drawing.SizeF sizeF = new System.Drawing.SizeF(
                NativeModule.GetRectWidth(bounds),
                NativeModule.GetRectHeight(bounds));
            System.Drawing.PointF pointF = new System.Drawing.PointF(
                NativeModule.GetRectLeft(bounds),
                NativeModule.GetRectTop(bounds));
            System.Drawing.RectangleF rectF = new System.Drawing.RectangleF(
                pointF,
                sizeF);

            return rectF;
        }

        public static unsafe TransportSettings ToManaged(
            CmnSys.SavedViews.TransportSettings* transportSettings)
        {
            // The managed object is built from the pointer itself, so the pointer must be valid
            // while that constructor runs.
            return new TransportSettings(transportSettings);
        }

        public static SetTimeType ToManaged(
            CmnSys.SetTimeType_t type)
        {
            // Any value other than exact maps to closest.
            if (type == CmnSys.SetTimeType_t.exact)
            {
                return SetTimeType.exact;
            }
            else
            {
                return SetTimeType.closest;
            }
        }

        public static PlayState ToManaged(
            CmnSys.SavedViews.PlayState_t playState)
        {
            // Any value other than Play maps to Pause.
            if (playState == CmnSys.SavedViews.PlayState_t.Play)
            {
                return PlayState.Play;
            }
            else
            {
                return PlayState.Pause;
            }
        }

        public static Creator ToManaged(
            CmnSys.SavedViews.Creator_t creator)
        {
            switch (creator)
            {
                case CmnSys.SavedViews.Creator_t.Unknown:
                    return Creator.Unknown;
                case CmnSys.SavedViews.Creator_t.Client:
                    return Creator.Client;
                case CmnSys.SavedViews.Creator_t.VirtualMatrix:
                    return Creator.VirtualMatrix;
                // Values not listed map to Unknown.
                default:
                    return Creator.Unknown;
            }
        }

        public static GuiClr.App.StreamMode ToManaged(
            CmnSys.SavedViews.StreamMode_t streamMode)
        {
            switch (streamMode)
            {
                case CmnSys.SavedViews.StreamMode_t.live:
                    return GuiClr.App.StreamMode.live;

                case CmnSys.SavedViews.StreamMode_t.playback:
                    return GuiClr.App.StreamMode.playback;

                // Values not listed map to unknown, but ToNative turns unknown into live, so a
                // round trip does not keep it.
                default:
                    return GuiClr.App.StreamMode.unknown;
            }
        }

        public static System.Windows.WindowState ToManaged(
            CmnSys.SavedViews.SavedViewWindowStateType_t state)
        {
            switch (state)
            {
                case CmnSys.SavedViews.SavedViewWindowStateType_t.maximized:
                    return System.Windows.WindowState.Maximized;
                case CmnSys.SavedViews.SavedViewWindowStateType_t.normal:
                    return System.Windows.WindowState.Normal;
                case CmnSys.SavedViews.SavedViewWindowStateType_t.minimized:
                    return System.Windows.WindowState.Minimized;
                // Values not listed map to Normal.
                default:
                    return System.Windows.WindowState.Normal;
            }
        }

        /// <summary>
        /// Writes the three components of roi into the caller's native struct and returns the same
        /// pointer, so the call can be used inline; roi must not be null.
        /// </summary>
        public static unsafe CmnSys.SavedViews.PanelRoi_t* ToNative(
            CmnSys.SavedViews.PanelRoi_t* nativeRoi,
            PanelRoi roi)
        {
            NativeModule.SetPanelRoi(nativeRoi, roi.Nx, roi.Ny, roi.Nz);

            return nativeRoi;
        }

        public static CmnSys.SavedViews.SavedViewWindowStateType_t ToNative(
            System.Windows.WindowState state)
        {
            switch (state)
            {
                case System.Windows.WindowState.Maximized:
                    return CmnSys.SavedViews.SavedViewWindowStateType_t.maximized;
                case System.Windows.WindowState.Normal:
                    return CmnSys.SavedViews.SavedViewWindowStateType_t.normal;
                case System.Windows.WindowState.Minimized:
                    return CmnSys.SavedViews.SavedViewWindowStateType_t.minimized;
                // Values not listed map to normal, matching the reverse conversion above.
                default:
                    return CmnSys.SavedViews.SavedViewWindowStateType_t.normal;
            }
        }
        public static CmnSys.SetTimeType_t ToNative(SetTimeType type)
        {
            switch (type)
            {
                case SetTimeType.exact:
                    return CmnSys.SetTimeType_t.exact;
                case SetTimeType.closest:
                    return CmnSys.SetTimeType_t.closest;
                // Values not listed map to closest, the same fallback as in the native-to-managed
                // direction.
                default:
                    return CmnSys.SetTimeType_t.closest;
            }
        }

        public static CmnSys.SavedViews.PlayState_t ToNative(PlayState playState)
        {
            switch (playState)
            {
                case PlayState.Play:
                    return CmnSys.SavedViews.PlayState_t.Play;
                case PlayState.Pause:
                    return CmnSys.SavedViews.PlayState_t.Pause;
                // Values not listed map to Pause.
                default:
                    return CmnSys.SavedViews.PlayState_t.Pause;
            }
        }

        public static CmnSys.SavedViews.Creator_t ToNative(Creator creator)
        {
            switch (creator)
            {
                case Creator.Unknown:
                    return CmnSys.SavedViews.Creator_t.Unknown;
                case Creator.Client:
                    return CmnSys.SavedViews.Creator_t.Client;
                case Creator.VirtualMatrix:
                    return CmnSys.SavedViews.Creator_t.VirtualMatrix;
                // Values not listed map to Unknown.
                default:
                    return CmnSys.SavedViews.Creator_t.Unknown;
            }
        }

        public static CmnSys.SavedViews.StreamMode_t ToNative(GuiClr.App.StreamMode streamMode)
        {
            switch (streamMode)
            {
                case GuiClr.App.StreamMode.live:
                    return CmnSys.SavedViews.StreamMode_t.live;

                case GuiClr.App.StreamMode.playback:
                    return CmnSys.SavedViews.StreamMode_t.playback;

                // Values not listed, including unknown, map to live.
                default:
                    return CmnSys.SavedViews.StreamMode_t.live;
            }
        }
    }
}
