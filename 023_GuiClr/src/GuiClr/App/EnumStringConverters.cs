using EagleClr;

namespace GuiClr.App
{
    // The text halves of the enum converters (their IValueConverter halves stand in the files of
    // their names). A localized name is looked up under the enum's name followed by the value's,
    // as AnalyticEventConfigurationBase does for activity types.
    public partial class AnomalyTypeStringConverter
    {
        public static string AnomalyTypeToLocalizedString(AnomalyType type)
        {
            return (string)Localization.GetString("AnomalyType" + type);
        }
    }

    public partial class DetectionClassStringConverter
    {
        public static string DetectionClassToLocalizedString(DetectionClass detectionClass)
        {
            return (string)Localization.GetString("DetectionClass" + detectionClass);
        }

        public static string DetectionSubclassToLocalizedString(DetectionSubclass detectionSubclass)
        {
            return (string)Localization.GetString("DetectionSubclass" + detectionSubclass);
        }

        /// <summary>
        /// The subclass's name when the box has one, else its class's.
        /// </summary>
        public static string DetectionClassAndSubclassToLocalizedString(DetectionClass detectionClass, DetectionSubclass detectionSubclass)
        {
            return detectionSubclass == DetectionSubclass.unknown
                ? DetectionClassToLocalizedString(detectionClass)
                : DetectionSubclassToLocalizedString(detectionSubclass);
        }
    }

    public partial class MediaCodingStringConverter
    {
        /// <summary>
        /// A coding's name is not translated: it is the enum value's own name.
        /// </summary>
        public static string MediaCodingToString(MediaCoding coding)
        {
            return coding.ToString();
        }

        /// <summary>
        /// The coding a name stands for (the server analytics page reads the devices' codecs by
        /// name); a name that is no coding's gives the default coding.
        /// </summary>
        public static MediaCoding MediaCodingFromString(string name)
        {
            return System.Enum.TryParse(name, true, out MediaCoding coding) ? coding : default(MediaCoding);
        }
    }
}
