using System;
using System.Diagnostics;
using System.IO;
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

    /// <summary>
    /// Accepts a file only if its signing certificate matches both serial and issuer exactly.
    /// Unsigned or unreadable files give false instead of throwing.
    /// </summary>
    public static bool CheckCertificate(string filePath)
    {
      try
      {
        X509Certificate cert = X509Certificate.CreateFromSignedFile(filePath);
        if (cert.GetSerialNumberString() != k_serial)
          return false;
        if (cert.Issuer != k_issuer)
          return false;
        return true;
      }
      catch (System.Exception)
      {
        return false;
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
        // Every part must fit in a byte. Otherwise the default Version is returned, the same as
        // for a missing file.
        if (maj > 255 || min > 255 || bld > 255 || pri > 255)
          return new Version();
        return new Version(maj, min, bld, pri, 0);
      }
      catch (FileNotFoundException)
      {
        return new Version();
      }
    }
  }
}
