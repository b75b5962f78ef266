/*
 * Immutable record that pairs a config section path and an item name with a default value; the
 * runtime type of that default decides how ConfigItemManager reads the item.
 */
using EagleClr;
using GuiClr.Res;

namespace GuiClr.Configs
{
    public class ConfigItem
    {
        public ConfigItem(string configItemPath, string configItemName, object defaultValue)
        {
            ConfigItemPath = configItemPath;
            ConfigItemName = configItemName;
            DefaultValue = defaultValue;
        }

        public string ConfigItemPath { get; }
        public string ConfigItemName { get; }
        public object DefaultValue { get; }
    }
}
