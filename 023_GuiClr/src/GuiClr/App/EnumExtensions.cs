/*
 * Translates between the native Media *_t enums and the managed enums in GuiClr.App, one switch
 * per direction and type. Every switch has a default that falls back to the type's unknown member,
 * so out-of-range input never throws. IsDetectionSubclassUnknownType converts a subclass to native
 * first and then lets the native bkar routine decide.
 */
using GuiClr.Conv;
using Media;

using System.Runtime.InteropServices;

namespace GuiClr.App
{
    /// <summary>
    /// Round trips hold for every listed member; a native value that matches no case comes back as
    /// the unknown member.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// Maps each native detection class to the managed member with the same meaning, including
        /// MaxValue, which is passed through instead of being folded into unknown.
        /// </summary>
        public static DetectionClass DetectionClassToManaged(
            Media.DetectionClass_t detectionClass)
        {
            switch (detectionClass)
            {
                case DetectionClass_t.DetectionClass_Unknown:
                    return DetectionClass.unknown;
                case DetectionClass_t.DetectionClass_Person:
                    return DetectionClass.person;
                case DetectionClass_t.DetectionClass_Vehicle:
                    return DetectionClass.vehicle;
                case DetectionClass_t.DetectionClass_Suspicious:
                    return DetectionClass.suspicious;
                case DetectionClass_t.DetectionClass_MaxValue:
                    return DetectionClass.MaxValue;
                // Reached for any native value outside the five listed cases, which then reads as
                // unknown.
                default:
                    return DetectionClass.unknown;
            }
        }

        /// <summary>
        /// Extension method, so callers can write subclass.IsDetectionSubclassUnknownType().
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool IsDetectionSubclassUnknownType(this DetectionSubclass detectionSubclass)
        {
            // The test is done natively: for example humanFace becomes
            // DetectionSubclass_HumanFace, and bkar's result for that value is returned.
            return Module1.bkar(DetectionSubclassToNative(detectionSubclass));
        }

        /// <summary>
        /// Maps each of the eleven native subclasses to the managed member of the same name.
        /// </summary>
        public static DetectionSubclass DetectionSubclassToManaged(
            Media.DetectionSubclass_t detectionSubclass)
        {
            switch (detectionSubclass)
            {
                case DetectionSubclass_t.DetectionSubclass_VehicleUnknown:
                    return DetectionSubclass.vehicleUnknown;
                case DetectionSubclass_t.DetectionSubclass_Unknown:
                    return DetectionSubclass.unknown;
                case DetectionSubclass_t.DetectionSubclass_HumanUnknown:
                    return DetectionSubclass.humanUnknown;
                case DetectionSubclass_t.DetectionSubclass_HumanBody:
                    return DetectionSubclass.humanBody;
                case DetectionSubclass_t.DetectionSubclass_HumanFace:
                    return DetectionSubclass.humanFace;
                case DetectionSubclass_t.DetectionSubclass_VehicleBicycle:
                    return DetectionSubclass.vehicleBicycle;
                case DetectionSubclass_t.DetectionSubclass_VehicleMotorcycle:
                    return DetectionSubclass.vehicleMotorcycle;
                case DetectionSubclass_t.DetectionSubclass_VehicleCar:
                    return DetectionSubclass.vehicleCar;
                case DetectionSubclass_t.DetectionSubclass_VehicleBoat:
                    return DetectionSubclass.vehicleBoat;
                case DetectionSubclass_t.DetectionSubclass_VehicleTruck:
                    return DetectionSubclass.vehicleTruck;
                case DetectionSubclass_t.DetectionSubclass_VehicleBus:
                    return DetectionSubclass.vehicleBus;
                // A native subclass value outside these eleven cases is treated as unknown.
                default:
                    return DetectionSubclass.unknown;
            }
        }

        /// <summary>
        /// Inverse of DetectionSubclassToManaged; together they turn, for example, vehicleBus into
        /// DetectionSubclass_VehicleBus and back again.
        /// </summary>
        public static Media.DetectionSubclass_t DetectionSubclassToNative(
            DetectionSubclass detectionSubclass)
        {
            switch (detectionSubclass)
            {
                case DetectionSubclass.vehicleUnknown:
                    return Media.DetectionSubclass_t.DetectionSubclass_VehicleUnknown;
                case DetectionSubclass.vehicleBicycle:
                    return Media.DetectionSubclass_t.DetectionSubclass_VehicleBicycle;
                case DetectionSubclass.unknown:
                    return Media.DetectionSubclass_t.DetectionSubclass_Unknown;
                case DetectionSubclass.humanUnknown:
                    return Media.DetectionSubclass_t.DetectionSubclass_HumanUnknown;
                case DetectionSubclass.humanBody:
                    return Media.DetectionSubclass_t.DetectionSubclass_HumanBody;
                case DetectionSubclass.humanFace:
                    return Media.DetectionSubclass_t.DetectionSubclass_HumanFace;
                case DetectionSubclass.vehicleMotorcycle:
                    return Media.DetectionSubclass_t.DetectionSubclass_VehicleMotorcycle;
                case DetectionSubclass.vehicleCar:
                    return Media.DetectionSubclass_t.DetectionSubclass_VehicleCar;
                case DetectionSubclass.vehicleBoat:
                    return Media.DetectionSubclass_t.DetectionSubclass_VehicleBoat;
                case DetectionSubclass.vehicleTruck:
                    return Media.DetectionSubclass_t.DetectionSubclass_VehicleTruck;
                case DetectionSubclass.vehicleBus:
                    return Media.DetectionSubclass_t.DetectionSubclass_VehicleBus;
                // A managed value outside the declared members becomes the native Unknown, so bkar
                // and other native calls only ever see a listed value.
                default:
                    return Media.DetectionSubclass_t.DetectionSubclass_Unknown;
            }
        }

        /// <summary>
        /// The names differ in one case: the native MotionAbsenceBySpeed maps to managed
        /// motionAbsence.
        /// </summary>
        public static AnomalyType AnomalyTypeToManaged(
            Media.AnomalyType_t anomalyType)
        {
            switch (anomalyType)
            {
                case AnomalyType_t.AnomalyType_MotionAbsenceBySpeed:
                    return AnomalyType.motionAbsence;
                case AnomalyType_t.AnomalyType_Unknown:
                    return AnomalyType.unknown;
                case AnomalyType_t.AnomalyType_AnomalousSpeed:
                    return AnomalyType.anomalousSpeed;
                case AnomalyType_t.AnomalyType_AnomalousDirection:
                    return AnomalyType.anomalousDirection;
                case AnomalyType_t.AnomalyType_ObjectPresence:
                    return AnomalyType.objectPresence;
                case AnomalyType_t.AnomalyType_ActivityAnomalousSpeed:
                    return AnomalyType.activityAnomalousSpeed;
                case AnomalyType_t.AnomalyType_ActivityAnomalousDirection:
                    return AnomalyType.activityAnomalousDirection;
                case AnomalyType_t.AnomalyType_ActivityObjectPresence:
                    return AnomalyType.activityObjectPresence;
                case AnomalyType_t.AnomalyType_ActivityMotionAbsence:
                    return AnomalyType.activityMotionAbsence;
                // Falls back to unknown for any native anomaly value without a case.
                default:
                    return AnomalyType.unknown;
            }
        }

        /// <summary>
        /// Inverse of AnomalyTypeToManaged, so motionAbsence returns to
        /// AnomalyType_MotionAbsenceBySpeed.
        /// </summary>
        public static Media.AnomalyType_t AnomalyTypeToNative(
            AnomalyType anomalyType)
        {
            switch (anomalyType)
            {
                case AnomalyType.motionAbsence:
                    return AnomalyType_t.AnomalyType_MotionAbsenceBySpeed;
                case AnomalyType.unknown:
                    return AnomalyType_t.AnomalyType_Unknown;
                case AnomalyType.anomalousSpeed:
                    return AnomalyType_t.AnomalyType_AnomalousSpeed;
                case AnomalyType.anomalousDirection:
                    return AnomalyType_t.AnomalyType_AnomalousDirection;
                case AnomalyType.objectPresence:
                    return AnomalyType_t.AnomalyType_ObjectPresence;
                case AnomalyType.activityAnomalousSpeed:
                    return AnomalyType_t.AnomalyType_ActivityAnomalousSpeed;
                case AnomalyType.activityAnomalousDirection:
                    return AnomalyType_t.AnomalyType_ActivityAnomalousDirection;
                case AnomalyType.activityObjectPresence:
                    return AnomalyType_t.AnomalyType_ActivityObjectPresence;
                case AnomalyType.activityMotionAbsence:
                    return AnomalyType_t.AnomalyType_ActivityMotionAbsence;
                // An out-of-range managed value is sent to native code as AnomalyType_Unknown.
                default:
                    return AnomalyType_t.AnomalyType_Unknown;
            }
        }

        /// <summary>
        /// Only three states exist on each side; a native value that matches none of them becomes
        /// MotionState.unknown.
        /// </summary>
        public static MotionState MotionStateToManaged(
            Media.MotionState_t motionState)
        {
            switch (motionState)
            {
                case MotionState_t.MotionState_Unknown:
                    return MotionState.unknown;
                case MotionState_t.MotionState_Moving:
                    return MotionState.moving;
                case MotionState_t.MotionState_Stopped:
                    return MotionState.stopped;
                default:
                    return MotionState.unknown;
            }
        }

        /// <summary>
        /// Inverse of MotionStateToManaged; the cast indexers in NativeMotionStateSet do not call
        /// it.
        /// </summary>
        public static Media.MotionState_t MotionStateToNative(
            MotionState motionState)
        {
            switch (motionState)
            {
                case MotionState.unknown:
                    return MotionState_t.MotionState_Unknown;
                case MotionState.moving:
                    return MotionState_t.MotionState_Moving;
                case MotionState.stopped:
                    return MotionState_t.MotionState_Stopped;
                // An out-of-range managed state becomes MotionState_Unknown.
                default:
                    return MotionState_t.MotionState_Unknown;
            }
        }
    }
}
