/*
 * Exposes a certificate and its fingerprint for display in a dialog. The fingerprint is shown as
 * uppercase colon-separated byte pairs, and a command opens the standard certificate viewer over
 * the active window.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using GuiClr.Controls;

namespace GuiClr.Setup
{
    public class AccessControlCertDialog : ProxyBase
    {
        private string m_fingerprint;
        private X509Certificate2 m_certificate;

        public AccessControlCertDialog(string fingerprint, X509Certificate2 certificate)
        {
            m_fingerprint = fingerprint;
            m_certificate = certificate;
        }

        public string Fingerprint
        {
           get 
            {
                return FormatFingerprint_(m_fingerprint);
            }
        }

        /// <summary>
        /// Each read builds a new Command bound to ViewCertificate_.
        /// </summary>
        public System.Windows.Input.ICommand ViewCertificateCommand
        {
            get 
            {
                return new Command(new VoidHandler(ViewCertificate_));
            }
        }

        private void ViewCertificate_()
        {
            X509Certificate2UI.DisplayCertificate(m_certificate, DialogManager.ActiveWindow);
        }

        /// <summary>
        /// The pattern matches every two-character pair not at the end and appends a colon, so
        /// "ab12cd" becomes "AB:12:CD" and odd-length "abc" becomes "AB:C"; a null fingerprint
        /// throws in ToUpper.
        /// </summary>
        private string FormatFingerprint_(string fingerprint)
        {
            return Regex.Replace(fingerprint.ToUpper(), ".{2}(?!$)", "$0:");
        }
    }
    
}
