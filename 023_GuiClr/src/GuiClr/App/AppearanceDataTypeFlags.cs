using System;

namespace GuiClr.App
{
    /// <summary>
    /// Zero is unknown; the other values are single bits.
    /// </summary>
    [Flags]
    public enum AppearanceDataTypeFlags
    {
        Unknown = 0,
        Person = 1 << 0,
        Vehicle = 1 << 1,
        Facet = 1 << 2,
        FaceBiometricSignature = 1 << 3,

        /// <summary>
        /// The names the search menus and export checks (018) use, and the recorded data kinds
        /// appearance search runs on (the video's detection summaries).
        /// </summary>
        Body = Person,
        Face = FaceBiometricSignature,
        Faces = FaceBiometricSignature,
        SurveillanceVideoV2 = 1 << 4,
        Buff256DetectionSummaryObject = 1 << 5,
        DetectionSummaryObject = 1 << 6,

        /// <summary>
        /// The names DeviceOps (019) uses for plate and identity searches.
        /// </summary>
        LicensePlate = 1 << 7,
        FaceDescriptor = FaceBiometricSignature,
        IrisDescriptor = 1 << 8,
        FACE_APPEARANCE_META_DATA = FaceBiometricSignature,
        VEHICLE_APPEARANCE_META_DATA = Vehicle
    }
}
