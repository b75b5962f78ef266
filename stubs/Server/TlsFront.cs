// Stand-in for the site's server: the Tranquility API over TLS, on the port the client's KEY_TQ_PORT
// names (https://host:port, TqLogin). It listens on 127.0.0.1 with a self-signed certificate it makes
// at start (the client accepts it with its HttpDisableServerCertificateValidation item) and passes each
// connection's decrypted bytes to the server's own HTTP listener, which answers as for plain HTTP.
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;

namespace Server
{
    public class TlsFront : IDisposable
    {
        private readonly TcpListener m_listener;
        private readonly int m_httpPort;
        private readonly X509Certificate2 m_certificate = MakeCertificate_("127.0.0.1");

        public TlsFront(int port, int httpPort)
        {
            m_listener = new TcpListener(IPAddress.Loopback, port);
            m_httpPort = httpPort;
        }

        public void Start()
        {
            m_listener.Start();
            Task.Run(async () =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = await m_listener.AcceptTcpClientAsync(); }
                    catch (Exception) { break; }
                    var _ = Task.Run(() => Serve_(client));
                }
            });
        }

        public void Dispose()
        {
            m_listener.Stop();
        }

        private async Task Serve_(TcpClient client)
        {
            try
            {
                using (client)
                using (var tls = new SslStream(client.GetStream()))
                using (var http = new TcpClient())
                {
                    await tls.AuthenticateAsServerAsync(m_certificate, false, SslProtocols.Tls12, false);
                    await http.ConnectAsync(IPAddress.Loopback, m_httpPort);
                    var plain = http.GetStream();
                    // Either side ending its stream ends the connection.
                    await Task.WhenAny(tls.CopyToAsync(plain), plain.CopyToAsync(tls));
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// A self-signed X.509 (v1) certificate for the host with a new 2048-bit RSA key, written in
        /// DER here (CertificateRequest is not on every runtime this stand-in runs on).
        /// </summary>
        private static X509Certificate2 MakeCertificate_(string host)
        {
            var rsa = new RSACryptoServiceProvider(2048);
            var key = rsa.ExportParameters(false);
            var sha256WithRsa = Der_(0x30, new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x0B, 0x05, 0x00 });
            var rsaEncryption = Der_(0x30, new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 });
            var name = Der_(0x30, Der_(0x31, Der_(0x30, new byte[] { 0x06, 0x03, 0x55, 0x04, 0x03 }, Der_(0x0C, Encoding.UTF8.GetBytes(host)))));
            var validity = Der_(0x30, UtcTime_(DateTime.UtcNow.AddDays(-1)), UtcTime_(DateTime.UtcNow.AddYears(1)));
            var publicKey = Der_(0x30, rsaEncryption, Der_(0x03, new byte[] { 0 }, Der_(0x30, Integer_(key.Modulus), Integer_(key.Exponent))));
            var tbs = Der_(0x30, Integer_(SiteServer.RandomBytes(8)), sha256WithRsa, name, validity, name, publicKey);
            var signature = rsa.SignData(tbs, SHA256.Create());
            var certificate = new X509Certificate2(Der_(0x30, tbs, sha256WithRsa, Der_(0x03, new byte[] { 0 }, signature)));
            return certificate.CopyWithPrivateKey(rsa);
        }

        private static byte[] Der_(byte tag, params byte[][] parts)
        {
            var content = parts.SelectMany(p => p).ToArray();
            var length = content.Length < 0x80 ? new[] { (byte)content.Length }
                : content.Length < 0x100 ? new byte[] { 0x81, (byte)content.Length }
                : new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
            return new[] { tag }.Concat(length).Concat(content).ToArray();
        }

        /// <summary>A positive INTEGER: a leading zero byte when the top bit is set.</summary>
        private static byte[] Integer_(byte[] value) => Der_(0x02, (value[0] & 0x80) != 0 ? new byte[] { 0 }.Concat(value).ToArray() : value);

        private static byte[] UtcTime_(DateTime time) => Der_(0x17, Encoding.ASCII.GetBytes(time.ToString("yyMMddHHmmss") + "Z"));
    }
}
