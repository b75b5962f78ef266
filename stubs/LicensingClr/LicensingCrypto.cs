// Stand-in for the licensing crypto of LicensingClr, a native assembly that no registry serves. It guards
// licences, so it refuses everything: no product key passes its check, no validation key is encrypted for
// an activation, and no licence file is decrypted. Callers in 021 turn these answers into "invalid key",
// "activation failed" and "corrupt licence file". It makes no key and knows none.
namespace LicensingClr
{
    public static class LicensingCrypto
    {
        /// <summary>Checks an XML product key's signature: refused.</summary>
        public static bool ValidateProductKey(string productKey) => false;

        /// <summary>Encrypts a validation key for an offline activation request: refused (null).</summary>
        public static byte[] EncryptValidationKey(byte[] validationKey) => null;

        /// <summary>Decrypts a licence file: refused (null, read by the caller as a corrupt file).</summary>
        public static byte[] DecryptLicenseFile(byte[] encryptedLicense) => null;
    }
}
