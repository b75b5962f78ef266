/*
 * View model for the certificate warning dialog. It keeps the SHA-256 fingerprint and the
 * certificate it was computed from, shows the fingerprint as colon-separated uppercase byte pairs,
 * and offers a command that opens the system certificate viewer over the active dialog window.
 */
namespace GuiClr.Controls.Web
{
    using System.Security.Cryptography.X509Certificates;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Input;

    public class WebBrowserCertDialog : ProxyBase
    {
        private X509Certificate2 m_certificate;

        private string m_fingerprint;

        public WebBrowserCertDialog(string fingerprint, X509Certificate2 certificate)
        {
            m_fingerprint = fingerprint;
            m_certificate = certificate;
        }

        public string Fingerprint
        {
            get { return FormatFingerprint_(m_fingerprint); }
        }

        public ICommand ViewCertificateCommand
        {
            get
            {
                // A new Command is created on each read.
                return new Command(ViewCertificate_);
            }
        }

        private string FormatFingerprint_(string fingerprint)
        {
            // Each two-character run that does not end the string gets a colon after it, so
            // "ab12cd" becomes "AB:12:CD".
            return Regex.Replace(fingerprint.ToUpper(), ".{2}(?!$)", "$0:");
        }

        private void ViewCertificate_()
        {
            X509Certificate2UI.DisplayCertificate(m_certificate, DialogManager.ActiveWindow);
        }
    }
}
