using GuiClr.Utils;
using Xunit;

namespace Tests.Utils
{
    /// <summary>
    /// A temperature threshold entered in either unit is held to the range the camera allows,
    /// compared in Celsius; a reversed range leaves the value as it was.
    /// </summary>
    public class TemperatureTests
    {
        [Fact]
        public void A_threshold_in_fahrenheit_is_clipped_to_a_celsius_range()
        {
            Temperature min = Temperature.FromCelsius(-20), max = Temperature.FromCelsius(100);

            Assert.Equal(100, Temperature.FromFahrenheit(250).Clip(min, max).Celsius, 6);
            Assert.Equal(-20, Temperature.FromFahrenheit(-40).Clip(min, max).Celsius, 6);
            Assert.Equal(98.6, Temperature.FromCelsius(37).Clip(min, max).Fahrenheit, 6);
            Assert.Equal(150, Temperature.FromCelsius(150).Clip(max, min).Celsius, 6);
        }
    }
}
