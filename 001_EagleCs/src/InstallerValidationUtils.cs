/*
 * Checks that a file has a trusted Authenticode signature whose certificate matches a pinned
 * serial number and issuer, and reads the file's four-part version. CheckCertificate first calls
 * IsSignatureTrusted, which hands the path to WinVerifyTrust through the two native structs. The
 * certificate is compared only after that call succeeds.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace EagleCs
{
  public class InstallerValidationUtils
  {
    // Local copy of Eagle-InstallerSign public certificate.
    const string k_serial = "31FACEAB6DD7E72771A9A76E8FD7ACA5";
    const string k_issuer =
      "CN=VeriSign Class 3 Code Signing 2010 CA, " +
      "OU=Terms of use at https://www.verisign.com/rpa (c)10, " +
      "OU=VeriSign Trust Network, " +
      "O=\"VeriSign, Inc.\", " +
      "C=US";

    // The file's signature and its chain are verified (Authenticode) before the certificate is pinned.
    public static bool CheckCertificate(string filePath)
    {
      try
      {
        if (!IsSignatureTrusted(filePath))
          return false;
        X509Certificate cert = X509Certificate.CreateFromSignedFile(filePath);
        // The comparison is exact and case-sensitive, so the serial number must match k_serial
        // character for character.
        if (cert.GetSerialNumberString() != k_serial)
          return false;
        if (cert.Issuer != k_issuer)
          return false;
        return true;
      }
      catch (System.Exception)
      {
        // Any exception counts as a failed check, for example CreateFromSignedFile throwing on an
        // unsigned file.
        return false;
      }
    }

    /// <summary>
    /// Sequential layout keeps the fields in the order that WinVerifyTrust expects in its native
    /// structures.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    struct WinTrustFileInfo { public int cbStruct; public IntPtr pcwszFilePath, hFile, pgKnownSubject; }

    [StructLayout(LayoutKind.Sequential)]
    struct WinTrustData
    {
      public int cbStruct; public IntPtr pPolicyCallbackData, pSIPClientData;
      public int dwUIChoice, fdwRevocationChecks, dwUnionChoice; public IntPtr pFile;
      public int dwStateAction; public IntPtr hWVTStateData, pwszURLReference;
      public int dwProvFlags, dwUIContext; public IntPtr pSignatureSettings;
    }

    [DllImport("wintrust.dll")]
    static extern int WinVerifyTrust(IntPtr hwnd, ref Guid action, ref WinTrustData data);

    // WINTRUST_ACTION_GENERIC_VERIFY_V2
    static Guid s_verifyV2 = new Guid("00AAC56B-CD44-11d0-8CC2-00C04FC295EE");

    unsafe static bool IsSignatureTrusted(string filePath)
    {
      // Pinning keeps the string's address valid while WinVerifyTrust reads the path.
      fixed (char* path = filePath)
      {
        var file = new WinTrustFileInfo { cbStruct = sizeof(WinTrustFileInfo), pcwszFilePath = (IntPtr)path };
        // WTD_UI_NONE, WTD_REVOKE_NONE, WTD_CHOICE_FILE
        var data = new WinTrustData { cbStruct = sizeof(WinTrustData), dwUIChoice = 2, dwUnionChoice = 1, pFile = (IntPtr)(&file) };
        // Zero means the signature and its chain verified, and any other status is treated as
        // untrusted.
        return WinVerifyTrust(IntPtr.Zero, ref s_verifyV2, ref data) == 0;
      }
    }

    public static Version GetVersion(string filePath)
    {
      try
      {
        FileVersionInfo vers = FileVersionInfo.GetVersionInfo(filePath);
        uint maj = (uint)vers.FileMajorPart;
        uint min = (uint)vers.FileMinorPart;
        uint bld = (uint)vers.FileBuildPart;
        uint pri = (uint)vers.FilePrivatePart;
        if (maj > 255 || min > 255 || bld > 255 || pri > 255)
          return new Version();
        return new Version(maj, min, bld, pri, 0);
      }
      catch (FileNotFoundException)
      {
        // Only a missing file is caught here, and other errors propagate to the caller.
        return new Version();
      }
    }
  }
}
