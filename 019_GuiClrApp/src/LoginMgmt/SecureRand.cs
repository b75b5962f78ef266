using System;
using System.Security.Cryptography;

namespace GuiClr.App.LoginMgmt
{
    /// <summary>
    /// Random integers from the system's cryptographic generator (the OAuth code verifier's length
    /// and characters).
    /// </summary>
    public static class SecureRand
    {
        /// <summary>
        /// A random integer from min to max, both included; every value is equally likely.
        /// </summary>
        public static int Generate(int min, int max)
        {
            uint range = (uint)(max - min) + 1;
            var randomBytes = new byte[sizeof(uint)];
            uint value;
            using (var randomNumberGenerator = RandomNumberGenerator.Create())
            {
                do
                {
                    randomNumberGenerator.GetBytes(randomBytes);
                    value = BitConverter.ToUInt32(randomBytes, 0);
                } while (value >= uint.MaxValue - (uint.MaxValue % range));
            }
            return (int)(min + value % range);
        }
    }
}
