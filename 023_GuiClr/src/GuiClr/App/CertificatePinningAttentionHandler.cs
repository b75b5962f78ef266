/*
 * Parameterless callback for certificate pinning attention. It passes no data.
 */
namespace GuiClr.App
{
    public delegate void CertificatePinningAttentionHandler();
}
