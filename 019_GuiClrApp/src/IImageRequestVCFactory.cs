/*
 * Declares a factory whose Create returns an IImageRequestVC.
 */
namespace GuiClr.App
{
    public interface IImageRequestVCFactory
    {
        IImageRequestVC Create();
    }
}
