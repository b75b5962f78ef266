using System.Windows;
using System.Windows.Media;

namespace GuiClr.Maps
{
    // The map callbacks 020's Module1 keeps in GC handle slots and forwards to the screen's thread;
    // the pointers refer to native memory that is valid only during the call.

    public unsafe delegate void MapChangedHandler(std.cx* mapChanged);

    public unsafe delegate void ViewRequestResultCb(int error, std.cw* result);

    public unsafe delegate void MapLoadHandler(std.NativeMapCollection* maps);

    public delegate void RenderHandler(DrawingContext drawingContext);

    /// <summary>
    /// An element whose drawing is handed to whoever listens to Render (the map view draws its
    /// flashing objects on one laid over the map).
    /// </summary>
    public class DelegatedRenderPanel : FrameworkElement
    {
        public event RenderHandler Render;

        protected override void OnRender(DrawingContext drawingContext)
        {
            Render?.Invoke(drawingContext);
        }
    }
}
