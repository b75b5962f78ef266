/*
 * Provides one lazily created HttpClient whose static handler accepts every server certificate.
 * Construction succeeds only when the HttpDisableServerCertificateValidation config item under
 * GuiClr/App is true, and otherwise throws.
 */
using EagleClr;
using NetClr;
using HttpClient = System.Net.Http.HttpClient;
using System;
using System.Net.Http;

namespace NetCs
{
    public class UnsafeHttpClient : HttpClient
    {
        protected UnsafeHttpClient() : base(s_handler)
        {
            // The check runs before the callback is added, so a missing or false setting throws
            // without changing the handler. ms_instance then stays null, and the next Instance
            // call checks again.
            if (!ConfigItems.GetBoolConfigItem("GuiClr/App",
                                               "HttpDisableServerCertificateValidation",
                                               false))
            {
                throw new Exception("Cannot user unsafe Http client " +
                                    "without explicitly setting the " +
                                    "HttpDisableServerCertificateValidation " +
                                    "config item.");
            }
            // The callback returns true for any certificate, chain and policy error, and it is
            // attached to the static handler that instances share.
            s_handler.ServerCertificateValidationCallback +=
                (sender, cert, certChain, policyErr) => true;
        }

        public static UnsafeHttpClient Instance()
          => ms_instance ?? (ms_instance = new UnsafeHttpClient());

        private static UnsafeHttpClient ms_instance;
        private static WebRequestHandler s_handler = new WebRequestHandler();
    }
}
