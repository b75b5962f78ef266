/*
 * Cone attached to an entity, given by its FovType shape, distance, width, height and rotation.
 */
namespace GuiClr.MapComponent.Parser.Interfaces.Json
{
    public interface IJsonEntityCone
    {
        string Id { get; }
        FovType FovType { get; }
        double Distance { get; }
        double Width { get; }
        double Height { get; }
        double Rotation { get; }
    }
}
