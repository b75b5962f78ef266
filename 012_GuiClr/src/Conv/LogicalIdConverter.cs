namespace GuiClr.Conv
{
    using System;
    using System.Windows.Data;
    using System.Globalization;

    /// <summary>
    /// The default ID is a sentinel meaning unassigned; it is shown as blank and restored when the
    /// field is cleared.
    /// </summary>
    public abstract class LogicalIdConverter<T> : SingletonConverter<T>, IValueConverter where T : IValueConverter, new()
    {
        public abstract uint DefaultLogicalId { get; }

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Extract the device's Logical ID from the current object.
            uint deviceLogicalId = (value as uint?) ?? DefaultLogicalId;

            // Ensure any logical ID that matches the default is displayed as an empty string.
            return (deviceLogicalId != DefaultLogicalId)
                ? deviceLogicalId.ToString()
                : string.Empty;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            try
            {
                // Return the default ID unless it's explicitly changed.
                return value == null ? DefaultLogicalId : System.Convert.ToUInt32(value);
            }
            catch (Exception ex) when (ex is OverflowException || ex is InvalidCastException || ex is FormatException)
            {
                // This exception can be thrown if the logical ID is blank and the converter magically removes an extra character. 
                // If this happens, return the default ID.
                return DefaultLogicalId;
            }
        }
    }

    public class DeviceLogicalIdConverter : LogicalIdConverter<DeviceLogicalIdConverter>
    {
        /// <summary>
        /// All bits set marks a device with no logical ID.
        /// </summary>
        private const uint k_defaultLogicalId = 0xFFFFFFFF;
        public override uint DefaultLogicalId { get { return k_defaultLogicalId; } }
    }

    public class ViewLogicalIdConverter : LogicalIdConverter<ViewLogicalIdConverter>
    {
        /// <summary>
        /// One below the device sentinel, so view and device defaults stay distinct.
        /// </summary>
        private const uint k_defaultLogicalId = 0xFFFFFFFE;
        public override uint DefaultLogicalId { get { return k_defaultLogicalId; } }
    }
}
