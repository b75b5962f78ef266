using EagleClr;

namespace GuiClr.Client.Forms
{
    /// <summary>
    /// Shows what the servers answered to a commit and asks whether to go on (021's setup pages
    /// and the unified analytics setup take one; ResultForm is the program's).
    /// </summary>
    public interface IResultForm
    {
        bool Run(Result result);
    }
}
