namespace GuiClr.Controls
{
    /// <summary>
    /// The slider a setup view sets a switching threshold with (the camera image page's day/night
    /// and night/day levels): a scaled slider under its own name, so a style can tell it apart.
    /// </summary>
    public class ThresholdSlider : ScaledSlider
    {
    }
}
