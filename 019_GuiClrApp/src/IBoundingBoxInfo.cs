/*
 * Declares a type that exposes its bounding box as a Quad.
 */
using GuiClr.Geometry;

namespace GuiClr.App
{
    public interface IBoundingBoxInfo
    {
        Quad Quad { get; }
    }
}
