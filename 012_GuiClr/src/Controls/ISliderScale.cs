using System;

namespace GuiClr.Controls
{
    /// <summary>
    /// Maps a ScaledSlider's value to and from the track position, and snaps and steps it.
    /// </summary>
    public interface ISliderScale
    {
        Double ToPercent(Double value, Double minimum, Double maximum);
        Double ToValue(Double percentage, Double minimum, Double maximum);
        Double Snap(Double value, Double minimum, Double maximum);
        Double Jump(Double value, Double amount, Double minimum, Double maximum);
    }
}
