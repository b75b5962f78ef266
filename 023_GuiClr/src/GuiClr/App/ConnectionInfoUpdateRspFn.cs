/*
 * Reports a connection update's error, the certificate fingerprint string and its X509
 * certificate.
 */
using EagleClr;
using System.Security.Cryptography.X509Certificates;

namespace GuiClr.App
{
    public delegate void ConnectionInfoUpdateRspFn(Error error, string certificateFingerprint, X509Certificate2 certificate);
}
