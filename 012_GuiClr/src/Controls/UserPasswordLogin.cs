/*
 * Holds a password and a message for a login prompt, and passes every change to either one through
 * the base SetValue_ along with that property's name.
 */
using EagleClr;
using System.Text;

namespace GuiClr.Controls
{
    public class UserPasswordLogin : ProxyBase
    {
        public UserPasswordLogin()
        {
            // Starts empty, so Password reads as an empty string, not null, before anything sets
            // it.
            m_password = string.Empty;
            // Message starts as localized text, and its setter can replace it later.
            m_message = (string)Localization.GetString("PlayerPasswordDecryptAve");
        }
        private string m_password;
        public string Password
        {
            get
            {
                return m_password;
            }
            set
            {
                SetValue_(ref m_password, value, new string[] { nameof(Password) });

            }
        }

        private string m_message;

        public string Message
        {
            get
            {
                return m_message;
            }
            set
            {
                SetValue_(ref m_message, value, new string[] { nameof(Message) });

            }
        }
    }
}
