
/*
 * Callback invoked with a requested image.
 */
namespace GuiClr.App {
    public delegate void BitmapSourceHandler(RequestImage bitmap);
}
