/*
 * Abstract pass-through over SetupViewControlBase3 that adds only a public parameterless
 * constructor.
 */
namespace GuiClr.Client.ViewControls
{
    public abstract class SetupViewControl : GuiClr.Client.ViewControls.SetupViewControlBase3
    {
        public SetupViewControl()
            : base()
        {
        }
    }
}
