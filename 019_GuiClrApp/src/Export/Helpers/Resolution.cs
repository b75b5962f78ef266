/*
 * Mutable value pair of height and width, held as public fields.
 */
namespace GuiClr.App.Export.Helpers
{
    public struct Resolution
    {
        public int Height;
        public int Width;
    }
}
