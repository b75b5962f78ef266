/*
 * Pairs an analytics mode with its resource key, the localized text looked up once at
 * construction, and a group name.
 */
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;

namespace GuiClr.Setup
{
    public class AnalyticsModeItem
    {
        public AnalyticsMode Value { get; set; }
        public string ValueString { get; set; }

        public string LocalizedString { get; set; }

        public string Group { get; set; }

        public AnalyticsModeItem(AnalyticsMode value, string valueString, string group)
        {
            Value = value;
            ValueString = valueString;
            LocalizedString = Localization.GetString(valueString);
            Group = group;
        }

        /// <summary>
        /// Equality and hashing use only Value, so items with the same mode but different text or
        /// group count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((obj == null) || !(obj is AnalyticsModeItem))
            {
                return false;
            }

            AnalyticsModeItem item = (AnalyticsModeItem)(obj);

            return item.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
