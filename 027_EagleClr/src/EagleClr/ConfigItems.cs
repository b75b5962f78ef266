using System;
using System.Configuration;
using System.Globalization;

namespace EagleClr
{
    /// <summary>
    /// The configuration items the client reads by section path and name ("GuiClr/App",
    /// "HttpDisableServerCertificateValidation"). Each is an appSettings entry of the program's
    /// .config file keyed "path/name"; an item that is absent or does not parse reads as the
    /// default the caller gives.
    /// </summary>
    public static class ConfigItems
    {
        public static bool GetBoolConfigItem(string path, string name, bool defaultValue)
            => bool.TryParse(Get_(path, name), out bool value) ? value : defaultValue;

        public static int GetIntConfigItem(string path, string name, int defaultValue)
            => int.TryParse(Get_(path, name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int value) ? value : defaultValue;

        public static float GetFloatConfigItem(string path, string name, float defaultValue)
            => float.TryParse(Get_(path, name), NumberStyles.Float, CultureInfo.InvariantCulture, out float value) ? value : defaultValue;

        public static string GetStringConfigItem(string path, string name, string defaultValue)
            => Get_(path, name) ?? defaultValue;

        private static string Get_(string path, string name)
            => ConfigurationManager.AppSettings[path + "/" + name];
    }
}
