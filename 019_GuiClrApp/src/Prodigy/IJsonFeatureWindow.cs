// ReSharper disable InconsistentNaming

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// JSON window entry whose size and position fields are nullable, so any of them may be
    /// missing.
    /// </summary>
    public interface IJsonFeatureWindow
    {
        string Id { get; }
        double? Width { get; }
        double? Height { get; }
        double? PosX { get; }
        double? PosY { get; }
    }
}
