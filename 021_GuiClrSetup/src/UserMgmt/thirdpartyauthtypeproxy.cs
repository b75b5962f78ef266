/*
 * Pairs a third-party authentication type with its display text, which is set at construction from
 * the setup panel's localized name.
 */
using GuiClr.App;
using GuiClr.Containers;
using System;

namespace GuiClr.Setup.UserMgmt
{
    public class ThirdPartyAuthTypeProxy
    {
        public ThirdPartyAuthTypeProxy(ThirdPartyAuthenticationType type)
        {
            Type = type;
            Text = UserMgmtPanel.GetLocalizedString(type);
        }

        public ThirdPartyAuthenticationType Type { get; set; }
        public string Text { get; set; }
    }
}
