namespace GuiClr.Controls
{
    /// <summary>
    /// The slider a setup view shows with its value as a label (the analytics feature page's
    /// presence range): a scaled slider under its own name, so a style can tell it apart.
    /// </summary>
    public class LabeledSlider : ScaledSlider
    {
    }
}
