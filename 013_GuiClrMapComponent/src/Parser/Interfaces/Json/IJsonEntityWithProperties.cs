/*
 * Entity extended with the shared entity properties block.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntityWithProperties : IJsonEntity
    {
        IJsonEntityProperties Properties { get; }
    }
}
