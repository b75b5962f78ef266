/*
 * Decides whether a detection's class or vehicle subclass is among the object types a user has
 * selected, and builds the localized label for a detection box. The selections are flag sets, so
 * several types can be chosen at once and each test checks one bit.
 */
using GuiClr.App;

namespace GuiClr.ImagePanel
{
    public static class AnalyticsPanelHelper
    {
        /// <summary>
        /// Only Person and Vehicle can match. For example, Vehicle against a selection of
        /// Person|Vehicle returns true, but against Person alone returns false. Any other class
        /// returns false whatever is selected.
        /// </summary>
        public static bool MatchesSelectedDetectionClasses(DetectionClass detectionClass, AnalyticObjectTypes selectedObjectTypes)
        {
            if (detectionClass == DetectionClass.Person && (selectedObjectTypes & AnalyticObjectTypes.Person) != 0)
            {
                return true;
            }
            if (detectionClass == DetectionClass.Vehicle && (selectedObjectTypes & AnalyticObjectTypes.Vehicle) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only the six vehicle subclasses tested here can match, each against its own flag. Any
        /// other subclass returns false, even when every flag is set.
        /// </summary>
        public static bool MatchesSelectedDetectionSubclasses(DetectionSubclass detectionSubclass, AnalyticObjectSubtypes selectedObjectSubtypes)
        {
            if (detectionSubclass == DetectionSubclass.VehicleBicycle && (selectedObjectSubtypes & AnalyticObjectSubtypes.VehicleBicycle) != 0)
            {
                return true;
            }
            if (detectionSubclass == DetectionSubclass.VehicleMotorcycle && (selectedObjectSubtypes & AnalyticObjectSubtypes.VehicleMotorcycle) != 0)
            {
                return true;
            }
            if (detectionSubclass == DetectionSubclass.VehicleCar && (selectedObjectSubtypes & AnalyticObjectSubtypes.VehicleCar) != 0)
            {
                return true;
            }
            if (detectionSubclass == DetectionSubclass.VehicleTruck && (selectedObjectSubtypes & AnalyticObjectSubtypes.VehicleTruck) != 0)
            {
                return true;
            }
            if (detectionSubclass == DetectionSubclass.VehicleBus && (selectedObjectSubtypes & AnalyticObjectSubtypes.VehicleBus) != 0)
            {
                return true;
            }
            if (detectionSubclass == DetectionSubclass.VehicleBoat && (selectedObjectSubtypes & AnalyticObjectSubtypes.VehicleBoat) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Class and subclass are passed together, so the label can name both.
        /// </summary>
        public static string GetDetectionBoxLabel(ClassifiedObjectBoundingBoxInfo box)
        {
            return DetectionClassStringConverter.DetectionClassAndSubclassToLocalizedString(box.ObjectClass, box.ObjectSubclass);
        }
    }
}
