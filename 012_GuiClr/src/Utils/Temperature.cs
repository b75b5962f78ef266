namespace GuiClr.Utils
{
    /// <summary>
    /// Provides a class for handling temperatures of various measurement systems
    /// </summary>
    public class Temperature
    {
        /// <summary>
        /// Initializes an instance of <see cref="Temperature"/> with default values.
        /// </summary>
        private Temperature()
        {
        }

        /// <summary>
        /// Creates a new <see cref="Temperature"/> and initializes it from a temperature in Celsius
        /// </summary>
        /// <param name="celsius">The temperature in celsius to initialize with</param>
        /// <returns>The created <see cref="Temperature"/></returns>
        public static Temperature FromCelsius(double celsius)
        {
            return new Temperature() { Celsius = celsius };
        }

        /// <summary>
        /// Creates a new <see cref="Temperature"/> and initializes it from a temperature in <see cref="Temperature.Fahrenheit"/>
        /// </summary>
        /// <param name="fahrenheit">The temperature in fahrenheit to initialize with</param>
        /// <returns>The created <see cref="Temperature"/></returns>
        public static Temperature FromFahrenheit(double fahrenheit)
        {
            return new Temperature() { Fahrenheit = fahrenheit };
        }

        /// <summary>
        /// Gets or sets the temperature of the measurement in celsius
        /// </summary>
        public double Celsius { get; set; }

        /// <summary>
        /// Gets or sets the temperature of the measurement in fahrenheit
        /// </summary>
        public double Fahrenheit
        {
            // Example: 100 °C gives 212 °F and 0 °C gives 32 °F. Only Celsius is stored.
            get { return (Celsius * 9.0 / 5.0) + 32; }
            set { Celsius = (value - 32) * 5.0 / 9.0; }
        }

        /// <summary>
        /// Clips the temperature between a maximum and minimun temperatures
        /// </summary>
        /// <param name="minTemperature">The minimum temperatureth this temperature can have</param>
        /// <param name="maxTemperature">The maximum temperatureth this temperature can have</param>
        /// <returns>If this temperature is smaller than the minimum temperatureth, the minimum temperatureth.
        /// Else if this temperature is larger than the maximum temperatureth, the maximum temperatureth.
        /// Else this temperature</returns>
        public Temperature Clip(Temperature minTemperature, Temperature maxTemperature)
        {
            // A reversed range leaves the temperature unchanged rather than choosing a bound.
            if (minTemperature > maxTemperature)
            {
                // Invalid clip range
                return this;
            }

            if (this < minTemperature)
            {
                // Returns the bound instance itself, so the caller shares that object.
                return minTemperature;
            }
            else if (this > maxTemperature)
            {
                return maxTemperature;
            }

            return this;
        }

        /// <summary>
        /// Compares two temperatures to each other to determine if a is smaller than b
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        /// <returns>true if a is smaller than b, false otherwise</returns>
        public static bool operator <(Temperature a, Temperature b)
        {
            // Comparison uses Celsius only. A null operand throws NullReferenceException.
            return (a.Celsius < b.Celsius);
        }

        /// <summary>
        /// Compares two temperatures to each other to determine if a is larger than b
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        /// <returns>true if a is larger than b, false otherwise</returns>
        public static bool operator >(Temperature a, Temperature b)
        {
            return (a.Celsius > b.Celsius);
        }
    }
}
