namespace GuiClr.App
{
    /// <summary>
    /// The names a build of the client ships under (018's export player option and export task).
    /// </summary>
    public static partial class Customization
    {
        /// <summary>
        /// The player installers in the player installer folder begin with this name; the export
        /// copies the greatest one found beside the export.
        /// </summary>
        public static string GetPlayerInstallerExeBaseName => "Player";
    }
}
