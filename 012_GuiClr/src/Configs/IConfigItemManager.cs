namespace GuiClr.Configs
{
    /// <summary>
    /// Reads the client's config items by name, each with its registered default
    /// (ConfigItemManager).
    /// </summary>
    public interface IConfigItemManager
    {
        bool GetBoolConfigItem(ConfigItemNames configItemName);
        float GetFloatConfigItem(ConfigItemNames configItemName);
        int GetIntConfigItem(ConfigItemNames configItemName);
        string GetStringConfigItem(ConfigItemNames configItemName);
        bool IsStringConfigItemAtDefault(ConfigItemNames configItemName);
    }
}
