// Stand-in for the client's password obfuscation (EagleClr's Obfuscator, native and not in the
// first commit). The "enhanced" format hides a stored auto-login password from a reader; no file
// here writes it (018's client settings page and 038 keep the password as typed), and a decoder of
// the program's own hidden strings is not written. So no stored password is in that format, and
// 018's web-browser handler takes the branch it documents for other passwords: no directory view.
using System;

namespace EagleClr
{
    public static class Obfuscator
    {
        public static bool IsEnhancedObfuscated(string text)
        {
            return false;
        }

        public static string EnhancedDeObfuscate(string text)
        {
            throw new NotSupportedException("The enhanced password format is not read by this build.");
        }
    }
}
