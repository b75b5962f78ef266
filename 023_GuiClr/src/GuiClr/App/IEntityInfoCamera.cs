/*
 * Extends the common entity info with camera data: recorded-data presence, capabilities, default
 * frame size, logical ID, encoding, optional motion/analytic/appearance capabilities, setup info,
 * lens and dewarp settings, and field of view.
 */
using System;

namespace GuiClr.App
{
    public interface IEntityInfoCamera : IEntityInfo
    {
        bool HasRecordedData { get; }

        CameraCaps Capabilities { get; }

        int DefaultWidth { get; }

        int DefaultHeight { get; }

        uint LogicalId { get; }

        ImageEncodingType ImageEncoding { get; }

        /// <summary>
        /// The nullable capability and flag properties can be absent; callers must check HasValue
        /// before reading them.
        /// </summary>
        SetupMotionCaps? MotionCaps { get; }

        AppearanceDataTypeFlags? SearchDataFlags { get; }

        AppearanceDataTypeFlags? LiveMatchingDataFlags { get; }

        SetupAnalyticCaps? AnalyticCaps { get; }

        /// <summary>
        /// Typed as the ISetupInfo interface, whereas the presence-detector variant uses the
        /// concrete SetupInfo.
        /// </summary>
        ISetupInfo SetupInfo { get; }

        LensType LensType { get; }

        DewarpSettings DewarpSettings { get; }

        Boolean DewarpingEnable { get; }

        FovInfo FovInfo { get; }
    }
}
