/*
 * View model for a browser step in an OAuth flow. Each new Url is parsed for a "code" query
 * parameter. Once one appears, the model asks its view to close by raising RequestClose with true,
 * and the value stays readable from Code.
 */
using System;
using SharpVectors;

namespace GuiClr.Controls
{
    public class OauthWebBrowser : ProxyBase, IClosable
    {
        //------------------------------------------------------------------
        #region Construction

        public OauthWebBrowser(string url)
        {
            m_url = url;
        }

        #endregion // Construction

        //------------------------------------------------------------------
        #region Properties

        public string Url
        {
            get => m_url;
            set
            {
                SetValue_(ref m_url, value, () => Url);
                // new Uri throws for a relative or malformed address, and it does so after the
                // value has already been stored and announced.
                var uri = new Uri(m_url);
                // Code is replaced on every navigation, not only when a value is found.
                Code = HttpUtility.ParseQueryString(uri.Query).Get("code");
                if (!string.IsNullOrEmpty(Code))
                {
                    RequestClose?.Invoke(true);
                }
            }
        }

        public string Code { get; private set; }

        #endregion // Properties

        //------------------------------------------------------------------
        #region IClosable

        public event BoolHandler RequestClose;

        public void Closed()
        {
            ;
        }

        #endregion // IClosable

        //------------------------------------------------------------------
        #region Data members

        private string m_url;

        #endregion // Data members
    }
}
