/*
 * Wraps a WebClient so each upload and download is logged with its caller label, address, payload
 * length and headers before the call, and with the response afterwards. InternalWebClient applies
 * a single timeout, first read from configuration, to both the overall and the read/write timeout
 * of each request it creates. UploadData can swap that timeout for one call. Response bodies are
 * logged in full only when the response is HTML; otherwise only their length is logged.
 */
using System;
using System.Linq;
using System.Net;
using System.Text;
using EagleClr;
using GuiClr.App;
using GuiClr.Configs;
using NetCs;

namespace GuiClr.Setup
{
    internal class InternalWebClient : WebClient
    {
        /// <summary>
        /// Initialised from the configured licensing upload timeout when the client is created.
        /// </summary>
        private int m_timeout = GuiManager.Instance.ConfigItemManager.GetIntConfigItem(ConfigItemNames.LicensingServerUploadTimeout_ms);
        public int Timeout { get => m_timeout; set => m_timeout = value; }
        protected override WebRequest GetWebRequest(Uri uri)
        {
            WebRequest w = base.GetWebRequest(uri);
            // The timeout is read as each request is created, so changing Timeout just before a
            // call affects that call.
            w.Timeout = Timeout;
            ((HttpWebRequest)w).ReadWriteTimeout = Timeout;
            return w;
        }
    }

    internal class LoggedWebClient : IDisposable
    {
        private Logger m_logger;
        private InternalWebClient m_wc = new InternalWebClient();

        public LoggedWebClient(Logger logger)
        {
            m_logger = logger;
        }

        public void Dispose()
        {
            m_wc.Dispose();
        }

        public WebHeaderCollection Headers
        {
            get
            {
                return m_wc.Headers;
            }
            set
            {
                m_wc.Headers = value;
            }
        }
        public WebHeaderCollection ResponseHeaders
        {
            get
            {
                return m_wc.ResponseHeaders;
            }
        }

        public byte[] UploadData(string callee, string address, byte[] uploadData, int? optionalTimeout = null)
        {
            m_logger.Info("{0} Req- Addr: {1} Data: length {2} Headers: {3}"
                , callee, address, uploadData == null ? 0 : uploadData.Count()
                , FormatHeaders_(m_wc.Headers));
            // The previous timeout is saved so the override applies to this upload only and is put
            // back afterwards.
            int defaultTimeout = m_wc.Timeout;
            if (optionalTimeout.HasValue)
            {
                m_wc.Timeout = optionalTimeout.Value;
            }
            byte[] rsp = m_wc.UploadData(address, uploadData);
            m_logger.Info(RspString_(callee, rsp));
            m_wc.Timeout = defaultTimeout;
            return rsp;
        }

        public byte[] DownloadData(string callee, string address)
        {
            m_logger.Info("{0} Req- Addr: {1} Headers: {2}", callee, address, FormatHeaders_(m_wc.Headers));
            byte[] rsp = m_wc.DownloadData(address);
            m_logger.Info(RspString_(callee, rsp));
            return rsp;
        }

        private string RspString_(string callee, byte[] rsp)
        {
            // Debugging text
            string consoleString = "";
            try
            {
                // HTML bodies are decoded as UTF-8 and logged whole; a missing Content-Type header
                // throws inside the try, and that exception is swallowed.
                if (m_wc.ResponseHeaders["Content-Type"].Contains("text/html"))
                {
                    consoleString = string.Format("{0} Rsp- Content: {1} Headers: {2}", callee, (rsp == null ? "null" : Encoding.UTF8.GetString(rsp)), FormatHeaders_(m_wc.ResponseHeaders));
                }
            }
            catch (Exception)
            {
            }

            // Non-HTML responses, and any case where the check above failed, are logged with only
            // the body length.
            if (consoleString.Length == 0)
            {
                consoleString = string.Format("{0} Rsp- Content: length {1} Headers: {2}", callee, (rsp == null ? 0 : rsp.Count()), FormatHeaders_(m_wc.ResponseHeaders));
            }
            return consoleString;
        }

        /// <summary>
        /// Joins header values by position with ", " and leaves the names out; an empty collection
        /// gives an empty string.
        /// </summary>
        private string FormatHeaders_(WebHeaderCollection headers)
        {
            string responseHeadersStr = "";
            for (int i = 0; i < headers.Count; ++i)
            {
                if (i != 0)
                {
                    responseHeadersStr += ", ";
                }
                responseHeadersStr += headers[i].ToString();
            }
            return responseHeadersStr;
        }
    }
}
