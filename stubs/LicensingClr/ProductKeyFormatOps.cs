// Stand-in for LicensingClr's product key text helpers (LicensingClr is a native assembly that no registry
// serves). The client's callers (021 ProductKeyTextBox, LicensingAdd, LicensingDialogBase, LicensingManager)
// name it from namespace GuiClr.Setup. It only formats what the user types: upper-case letters and digits
// in groups of five joined by dashes, at most 25 of them (the group size and length are this stand-in's
// own). It checks no key: GetKeyFormat answers from the text's form alone (groups, length, characters).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GuiClr.Setup
{
    public static class ProductKeyFormatOps
    {
        public enum KeyFormat
        {
            Valid,
            Xml,
            Invalid,
            Incomplete,
        }

        private const int k_groupLength = 5;
        private const int k_maximumLength = 25;
        private static readonly char[] ms_keySeparators = { '\r', '\n', '\t', ' ', ',', ';' };

        /// <summary>Keeps the letters and digits of text (upper-cased when asked); null gives "".</summary>
        public static string CleanText(string text, bool toUpper)
        {
            var clean = new StringBuilder();
            foreach (char c in text ?? string.Empty)
            {
                if (char.IsLetterOrDigit(c))
                {
                    clean.Append(toUpper ? char.ToUpperInvariant(c) : c);
                }
            }
            return clean.ToString();
        }

        public static string EnforceMaximumLength(string text)
        {
            return text.Length > k_maximumLength ? text.Substring(0, k_maximumLength) : text;
        }

        /// <summary>"ABCDEFG" gives "ABCDE-FG"; no dash trails a full group.</summary>
        public static string FormatWithDashes(string unformattedText)
        {
            var formatted = new StringBuilder();
            for (int i = 0; i < unformattedText.Length; ++i)
            {
                if (i > 0 && i % k_groupLength == 0)
                {
                    formatted.Append('-');
                }
                formatted.Append(unformattedText[i]);
            }
            return formatted.ToString();
        }

        /// <summary>Maps a caret index in dashed text to the index in the clean key.</summary>
        public static int CalculateUnformattedIndex(int formattedIndex)
        {
            return formattedIndex - formattedIndex / (k_groupLength + 1);
        }

        /// <summary>Maps an index in the clean key to dashed text, past the dash that ends a full group.</summary>
        public static int CalculateFormattedIndex(int unformattedIndex)
        {
            return unformattedIndex + unformattedIndex / k_groupLength;
        }

        /// <summary>
        /// Answers from the text's form only: letters and digits (dashes only between full groups) are
        /// Incomplete short of the full length and Valid at it; text opening with '<' is Xml (its signature is
        /// LicensingCrypto's to check); anything else is Invalid. Nothing here tells a real key from a made-up
        /// one: activation is what checks a key, and the stand-in refuses it.
        /// </summary>
        public static KeyFormat GetKeyFormat(string key)
        {
            string text = (key ?? string.Empty).Trim();
            if (text.StartsWith("<"))
            {
                return KeyFormat.Xml;
            }
            string[] groups = text.Split('-');
            bool wellFormed = text.All(c => char.IsLetterOrDigit(c) || c == '-')
                && groups.Take(groups.Length - 1).All(g => g.Length == k_groupLength);
            int length = CleanText(text, true).Length;
            if (!wellFormed || length > k_maximumLength)
            {
                return KeyFormat.Invalid;
            }
            return length == k_maximumLength ? KeyFormat.Valid : KeyFormat.Incomplete;
        }

        public static string[] SplitMultipleProductKeys(string text)
        {
            return (text ?? string.Empty).Split(ms_keySeparators, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string JoinMultipleProductKeys(IEnumerable<string> productKeys)
        {
            return string.Join(Environment.NewLine, productKeys);
        }

        /// <summary>The server keeps keys dashed.</summary>
        public static string ToServerFormat(string productKey)
        {
            return FormatWithDashes(CleanText(productKey, true));
        }

        /// <summary>The client keeps keys without dashes.</summary>
        public static string ToClientFormat(this string productKey)
        {
            return CleanText(productKey, true);
        }

        /// <summary>The stand-in knows no trial key; the empty text matches no product key.</summary>
        public static string GetInitialTrialProductKey()
        {
            return string.Empty;
        }
    }
}
