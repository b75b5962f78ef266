namespace GuiClr.Utils
{
    /// <summary>
    /// Provides a class for handling distances of various measurement systems
    /// </summary>
    public class Length
    {
        /// <summary>
        /// One yard is exactly 0.9144 m. Meters is the only stored value, and feet and yards are
        /// derived from it.
        /// </summary>
        private const double k_meterYardConversionFactor = 0.9144;
        private const double k_yardFeetConversionFactor = 3.0;

        /// <summary>
        /// Initializes an instance of <see cref="Length"/> with default values.
        /// </summary>
        private Length()
        {
        }

        /// <summary>
        /// Creates a new <see cref="Length"/> and initializes it from a distance in <see cref="Length.Meters"/>
        /// </summary>
        /// <param name="meters">The distance in meters to initialize with</param>
        /// <returns>The created <see cref="Length"/></returns>
        public static Length FromMeters(double meters)
        {
            return new Length() { Meters = meters };
        }

        /// <summary>
        /// Creates a new <see cref="Length"/> and initializes it from a distance in <see cref="Length.Feet"/>
        /// </summary>
        /// <param name="feet">The distance in feet to initialize with</param>
        /// <returns>The created <see cref="Length"/></returns>
        public static Length FromFeet(double feet)
        {
            return new Length() { Feet = feet };
        }

        /// <summary>
        /// Creates a new <see cref="Length"/> and initializes it from a distance in <see cref="Length.Yards"/>
        /// </summary>
        /// <param name="yards">The distance in yards to initialize with</param>
        /// <returns>The created <see cref="Length"/></returns>
        public static Length FromYards(double yards)
        {
            return new Length() { Yards = yards };
        }

        /// <summary>
        /// Gets or sets the distance of the measurement in meters
        /// </summary>
        public double Meters { get; set; }

        /// <summary>
        /// Gets or sets the distance of the measurement in feet
        /// </summary>
        public double Feet
        {
            // Feet go through yards, e.g. 1 m gives 1.0936 yd, which gives 3.2808 ft.
            get { return (Yards * k_yardFeetConversionFactor); }
            set { Yards = (value / k_yardFeetConversionFactor); }
        }

        /// <summary>
        /// Gets or sets the distance of the measurement in yards
        /// </summary>
        public double Yards
        {
            get { return (Meters / k_meterYardConversionFactor); }
            set { Meters = (value * k_meterYardConversionFactor); }
        }

        /// <summary>
        /// Clips the lenght between a maximum and minimun lenght
        /// </summary>
        /// <param name="minLength">The minimum length this length can have</param>
        /// <param name="maxLength">The maximum length this length can have</param>
        /// <returns>If this length is smaller than the minimum length, the minimum length.
        /// Else if this length is larger than the maximum length, the maximum length.
        /// Else this length</returns>
        public Length Clip(Length minLength, Length maxLength)
        {
            // A reversed range leaves the length unchanged rather than choosing a bound.
            if (minLength > maxLength)
            {
                // Invalid clip range
                return this;
            }

            if (this < minLength)
            {
                // Returns the bound instance itself, not a copy, so the caller shares that object.
                return minLength;
            }
            else if (this > maxLength)
            {
                return maxLength;
            }

            return this;
        }

        /// <summary>
        /// Compares two lengths to each other to determine if a is shorter than b
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        /// <returns>true if a is smaller than b, false otherwise</returns>
        public static bool operator <(Length a, Length b)
        {
            // Comparison uses meters only. A null operand throws NullReferenceException.
            return (a.Meters < b.Meters);
        }

        /// <summary>
        /// Compares two lengths to each other to determine if a is longer than b
        /// </summary>
        /// <param name="a">a</param>
        /// <param name="b">b</param>
        /// <returns>true if a is larger than b, false otherwise</returns>
        public static bool operator >(Length a, Length b)
        {
            return (a.Meters > b.Meters);
        }
    }
}
