// ReSharper disable InconsistentNaming

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// The JSON payload that names a feature to close.
    /// </summary>
    public interface IJsonCloseFeature
    {
        string Name { get; }
    }
}
