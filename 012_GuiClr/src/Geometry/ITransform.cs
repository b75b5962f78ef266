using System.Windows;

namespace GuiClr.Geometry
{
    /// <summary>
    /// Maps a point from one image space to another (rectilinear or fisheye).
    /// </summary>
    public interface ITransform
    {
        Point Transform(Point inputPoint);
    }
}
