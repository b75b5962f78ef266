/*
 * Formats a number with a metric or binary magnitude prefix, e.g. 1,234,567 becomes "1.2 M". The
 * parameter chooses a decimal search, a binary search or one fixed prefix, plus decimal places and
 * a localized unit text. FindPrefix walks part of the enum for the first prefix that brings the
 * value under 1000; Convert divides by that prefix's factor, rounds, and builds the suffix from
 * the member's name.
 */
namespace GuiClr.Conv
{
    using System;
    using System.Globalization;
    using System.Windows.Data;

    using EagleClr;

    using GuiClr.WpfBase;

    [ValueConversion(typeof(decimal), typeof(String))]
    public class NumberToSiPrefixedNumberConverter : SingletonConverter<NumberToSiPrefixedNumberConverter>, IValueConverter
    {
        #region Properties
        /// <summary>
        /// Member positions index factors, so both must keep the same order: a to Z are 0 to 13 and
        /// _i to Zi are 14 to 21, with each binary step 1024 times the last; the last three members
        /// have no factor and only choose how the prefix is found.
        /// </summary>
        private enum ConvParamType
        {
            a,
            f,
            p,
            n,
            µ,
            m,
            One,
            k,
            M,
            G,
            T,
            P,
            E,
            Z,
            _i,     // Internal types.
            ki,
            Mi,
            Gi,
            Ti,
            Pi,
            Ei,
            Zi,
            Binary,
            Decimal,
            OldSchoolBinary
        }

        private static readonly decimal[] factors = new decimal[]
        {
            (decimal)Math.Pow(10, -18),   // a
            (decimal)Math.Pow(10, -15),   // f
            (decimal)Math.Pow(10, -12),   // p
            (decimal)Math.Pow(10, -9),    // n
            (decimal)Math.Pow(10, -6),    // µ
            (decimal)Math.Pow(10, -3),    // m
            1,                            // base
            (decimal)(1000m),             // k
            (decimal)(1000000m),          // M
            (decimal)(1000000000m),       // G
            (decimal)(1000000000000m),    // T
            (decimal)Math.Pow(10, 15),    // P
            (decimal)Math.Pow(10, 18),    // E
            (decimal)Math.Pow(10, 21),    // Z

            // Binary
            1,                            // base
            (decimal)Math.Pow(2, 10),
            (decimal)Math.Pow(2, 20),
            (decimal)Math.Pow(2, 30),
            (decimal)Math.Pow(2, 40),
            1125899906842624m,            // 2^50
            1152921504606846976m,         // 2^60
            1180591620717411303424m       // 2^70
        };
        #endregion

        #region Methods
        public virtual Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            decimal val = System.Convert.ToDecimal(value);

            int numDecimals = 1; // default number of decimal places we show.
            var prefix = String.Empty;
            var convType = ConvParamType.Decimal;

            // Override any of conversion semantics (e.g. SI or binary prefix)
            if (!String.IsNullOrWhiteSpace(parameter as String))
            {
                // The parameter has the form "Type;Decimals;UnitKey" with ';' or '|' between
                // parts, e.g. "Binary;2"; the first part must be a member name or Enum.Parse
                // throws.
                var paramArray = (parameter as String).Split(new char[] { ';', '|' });
                if (paramArray.Length >= 1)
                {
                    convType = (ConvParamType)Enum.Parse(typeof(ConvParamType), paramArray[0]);
                }
                if (paramArray.Length >= 2)
                {
                    if (Int32.TryParse(paramArray[1], out numDecimals))
                    {
                        numDecimals = numDecimals.LimitTo(0, 6); // No float has more than 6 decimal places of accuracy.
                    }
                    else
                    {
                        // The failed TryParse left zero, so one decimal is restored and the text
                        // is used as the unit's localization key instead; a third part replaces
                        // that key.
                        numDecimals = 1;
                        prefix = (String)Localization.GetString(paramArray[1]);
                    }
                }
                if (paramArray.Length >= 3)
                {
                    prefix = (String)Localization.GetString(paramArray[2]);
                }
            }

            // Find a prefix within a range that is allowed.
            ConvParamType begin;
            ConvParamType end;
            ConvParamType prefixType;

            if (convType == ConvParamType.Decimal)
            {
                // Magnitudes above one search upward from the base; one and below search the sub-unit
                // prefixes.
                if (Math.Abs(val) > decimal.One)
                {
                    begin = ConvParamType.One;
                    end = ConvParamType.Z;
                }
                else
                {
                    begin = ConvParamType.a;
                    end = ConvParamType.One;
                }
                prefixType = FindPrefix(val, begin, end);
            }
            else if (convType == ConvParamType.Binary || convType == ConvParamType.OldSchoolBinary)
            {
                // The search compares against 1000, not 1024, so 1000 already moves up: 1000 /
                // 1024 rounds to 1.0 and shows as "1 k".
                begin = ConvParamType._i;
                end = ConvParamType.Zi;
                prefixType = FindPrefix(val, begin, end);
            }
            else
            {
                // A fixed prefix skips the search, so small values can round away: 1,500 with
                // "M;2" is 0.0015, shown as "0 M".
                prefixType = convType;
            }

            // Conver value based upon prefix type.
            decimal factor = factors[(int)prefixType];
            decimal convValue = val / factor;
            convValue = Decimal.Round(convValue, numDecimals);

            // Moves a binary member back eight places to its metric twin, ki to k through Zi to Z,
            // and _i to One.
            prefixType = convType == ConvParamType.OldSchoolBinary
                && prefixType != ConvParamType.One ?
                (ConvParamType)((int)prefixType - 8) : prefixType;

            // Convert to suffix
            var suffix = prefixType == ConvParamType.One
                || prefixType == ConvParamType._i ?
                String.Empty : prefixType.ToString();
            // Dropping every "i" turns binary names such as "ki" into "k", so Binary and
            // OldSchoolBinary print the same letters.
            suffix = suffix.Replace("i", string.Empty);
            // The 0.###### format drops trailing zeros, and with no suffix or unit the text ends
            // in a space, e.g. "5 ".
            return String.Format(culture, "{0:0.######} {1}{2}", convValue, suffix, prefix);
        }

        private static ConvParamType FindPrefix(decimal workValue, ConvParamType begin, ConvParamType end)
        {
            // Without this, zero would stop at the first member of the range and show as "0 a".
            if (workValue == decimal.Zero) { return ConvParamType.One; }

            for (var iter = begin; iter <= end; ++iter)
            {
                // Stops at the first prefix where the truncated magnitude is under 1000: 1,234,567
                // passes One (1234567) and k (1234) and stops at M (1). A value past the range's
                // last prefix falls back to One.
                decimal divFactor = Decimal.Truncate(Math.Abs(workValue) / factors[(int)iter]);
                if (divFactor < (decimal)1000.0)
                {
                    return iter;
                }
            }

            return ConvParamType.One;
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            return null;
        }
        #endregion        
    }
}
