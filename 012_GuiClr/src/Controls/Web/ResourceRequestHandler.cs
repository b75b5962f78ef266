/*
 * Watches CefSharp resource responses for Set-Cookie headers that carry cookies a caller has asked
 * for, and raises RaiseRequestedCookieFound for each one it finds. Callers put names into
 * RequestedCookieNames; each successful response then has its Set-Cookie values parsed into
 * System.Net cookies. A cookie with no Domain attribute gets the request's host. A matched name is
 * removed from the shared list, so one listed entry yields one event and later responses stop
 * being parsed once the list is empty.
 */
using CefSharp;
using CefSharp.Handler;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Cookie = System.Net.Cookie;

namespace GuiClr.Controls.Web
{
    public class ResourceRequestHandler : CefSharp.Handler.ResourceRequestHandler
    {
        public event RequestedCookieFoundHandler RaiseRequestedCookieFound;

        public List<string> RequestedCookieNames { get; set; }

        private const string k_setCookie = "Set-Cookie";
        private const string k_host = "Host";

        public ResourceRequestHandler()
        {
            RequestedCookieNames = new List<string>();
        }

        protected override bool OnResourceResponse(IWebBrowser chromiumWebBrowser, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            // Parsing is skipped when nobody is waiting or the status is not 200, so Set-Cookie
            // headers on redirects or errors are never reported.
            if (RequestedCookieNames.Any() && response.StatusCode == (int)HttpStatusCode.OK)
            {
                ListenForCookie_(response, request);
            }

            return base.OnResourceResponse(chromiumWebBrowser, browser, frame, request, response);
        }

        private void ListenForCookie_(IResponse response, IRequest request)
        {
            // Get returns null when the header is absent; GetValues then yields each Set-Cookie
            // header separately.
            if (response.Headers?.Get(k_setCookie) != null)
            {
                foreach (var responseData in response.Headers.GetValues(k_setCookie))
                {
                    var cookie = ParseNetCookie_(responseData);

                    if (String.IsNullOrEmpty(cookie.Domain))
                    {
                        cookie.Domain = GetHost_(request);
                    }

                    // Remove matches names exactly and case-sensitively and takes out one entry,
                    // so a name listed twice fires twice.
                    if (RequestedCookieNames.Remove(cookie.Name))
                    {
                        RaiseRequestedCookieFound?.Invoke(cookie);
                    }
                }
            }
        }

        private Cookie ParseNetCookie_(string cookieDataString)
        {
            // The first token must be name=value; the rest are attributes such as " Path=/" or "
            // HttpOnly", which are trimmed and lowercased before matching.
            string[] tokens = cookieDataString.Split(';');

            Cookie cookie = new Cookie();

            for (int i = 0; i < tokens.Length; ++i)
            {
                // Splitting at the first '=' only keeps '=' inside values: "a=b=c" gives name "a"
                // and value "b=c".
                string[] nameAndValue = tokens[i].Split(new[] { '=' }, 2);
                string name = nameAndValue[0].Trim(' ').ToLower();

                if (i == 0 && nameAndValue.Length == 2)
                {
                    // The name is not trimmed here. If the first token has no '=', no name is set
                    // and the token falls through to the attribute switch.
                    cookie.Name = nameAndValue[0];
                    cookie.Value = nameAndValue[1];
                }
                else
                {
                    // Attributes that are not listed here, such as Expires and Max-Age, are
                    // ignored.
                    switch (name)
                    {
                        case "path":
                            if (nameAndValue.Length == 2 && nameAndValue[1] != String.Empty)
                            {
                                cookie.Path = nameAndValue[1];
                            }
                            break;
                        case "domain":
                            if (nameAndValue.Length == 2 && nameAndValue[1] != String.Empty)
                            {
                                cookie.Domain = nameAndValue[1];
                            }
                            break;
                        case "httponly":
                            cookie.HttpOnly = true;
                            break;
                        case "secure":
                            cookie.Secure = true;
                            break;
                    }
                }
            }
            return cookie;
        }

        private static string GetHost_(IRequest request)
        {
            string host = request.GetHeaderByName(k_host);
            if (String.IsNullOrEmpty(host))
            {
                host = new Uri(request.Url).Host;
            }

            return host;
        }

    }
}
