using System;
using System.Security.Cryptography;
using System.Text;

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// Provider class for generating secure random pipe names used exclusively for
    /// inter process communication between the main gui and launched prodigy instances.
    /// </summary>
    public static class SecureRandomStringGenerator
    {
        /// <summary>
        /// The length of the longest randomstring that can be requested 
        /// from this static class.
        /// </summary>
        public static int MaxLength => k_maxLength;

        /// <summary>
        /// Returns a random string of the given length using a set of characters.
        /// </summary>
        /// <param name="length">Length of the random string to generate which must be greater 
        /// than 0 and less than or equal to <see cref="k_maxLength"/>.</param>
        /// <param name="chars">Characters to use while generating the string.</param>
        /// <returns>Random string of the given length.</returns>
        public static string GetRandomString(uint length,
                                              string chars = k_defaultChars)
        {
            // Zero length or an empty character set returns an empty string before the length
            // check, so length 0 never throws.
            if (length == 0 || String.IsNullOrEmpty(chars))
            {
                return String.Empty;
            }

            if (length > k_maxLength)
            {
                // An upper limit of 4096 characters: 4097 throws, 4096 is accepted.
                throw new ArgumentOutOfRangeException(nameof(length),
                    string.Format("Maximum length is {0}.", k_maxLength));
            }

            var stringBuilder = new StringBuilder();
            // The generator is never disposed; a new one is created on every call.
            var randomNumberGenerator = RandomNumberGenerator.Create();
            for (var index = 0; index < length; index++)
            {
                stringBuilder.Append(chars[GetInt32_(randomNumberGenerator, chars.Length)]);
            }
            return stringBuilder.ToString();
        }

        #region Private Methods

        private static int GetInt32_(RandomNumberGenerator randomNumberGenerator,
                                    int toExclusive)
        {
            // chars.Length is at least 1 after the empty check in GetRandomString, so this throw
            // cannot happen from that path.
            if (toExclusive <= 0)
            {
                throw new ArgumentOutOfRangeException(nameof(toExclusive));
            }

            // A single-character set needs no random bytes: every position is that character.
            if (toExclusive == 1)
            {
                return 0;
            }

            uint maxEntropyValue;
            var randomBytes = new byte[sizeof(uint)];
            do
            {
                randomNumberGenerator.GetBytes(randomBytes);
                maxEntropyValue = BitConverter.ToUInt32(randomBytes, 0);
            } while (maxEntropyValue >= uint.MaxValue - (uint.MaxValue % toExclusive));

            // The result is below toExclusive, which fits in an int, so Convert.ToInt32 cannot
            // overflow.
            return Convert.ToInt32(maxEntropyValue % toExclusive);
        }
        #endregion // Private Methods

        #region Private Constants

        private const int k_maxLength = 4096;
        private const string k_defaultChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

        #endregion // Private Constants

    }
}
