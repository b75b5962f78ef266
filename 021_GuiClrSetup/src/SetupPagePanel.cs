using System.Windows.Controls;

namespace GuiClr.Setup
{
    /// <summary>
    /// The area of a setup view that holds the page's own controls (the privacy setup view).
    /// </summary>
    public class SetupPagePanel : ContentControl
    {
    }
}
