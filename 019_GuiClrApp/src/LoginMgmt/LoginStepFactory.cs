/*
 * Chooses what follows a login attempt based on its LoginResult. Cases that need user input return
 * a step: a password edit for expired passwords, a force-logout step when other sessions exist, or
 * a TOTP setup step with the key base32 encoded. Other failures add a localized message to the
 * shared LoginResults, whose first message opens its dialog, and return null. Success and
 * ForceLogoutComplete return null with no message.
 */
namespace GuiClr.App.LoginMgmt
{
    using EagleClr;
    using System.Collections.Generic;
    using System.Linq;

    public class LoginStepFactory
    {
        /// <summary>
        /// Encodes bytes as base32 using the uppercase A-Z, 2-7 alphabet and no padding, which
        /// gives ceil(8n/5) characters. An empty array gives an empty string, and a null array
        /// throws at bytes.Length.
        /// </summary>
        private string ByteArrayToBase32String(byte[] bytes)
        {
            const string alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
            string result = "";
            for (int offset = 0; offset < bytes.Length * 8; offset += 5)
            {
                // Grab the next five bits; they may cross a byte boundary.
                int value = bytes[offset / 8] << 8;
                // The current byte and the next one form a 16-bit window; past the last byte the
                // low half stays zero, which pads the final group.
                if ((offset / 8 + 1) < bytes.Length)
                    value |= bytes[offset / 8 + 1];
                // Shifts so that the five wanted bits sit lowest. For the single byte 0xFF, offset
                // 0 shifts 0xFF00 by 11 to get 31 ('7'), and offset 5 shifts by 6 and masks to get
                // 28 ('4'), giving "74".
                value = (value >> (16 - offset % 8 - 5)) & 31; 
                
                result += alphabet[value].ToString();
            }
            return result;
        }
        public ILoginStep GenerateDialog(LoginRequest loginRequest, LoginResult result, List<LoginResultOtherSession> otherSessions, int minimumPasswordStrength, byte[] totpKey, LoginResults genericResult)
        {
            // The password edit is built and wired on every call, but only the two expiry cases
            // return it.
            LoginPasswordEdit passwordEdit = new LoginPasswordEdit(minimumPasswordStrength);
            passwordEdit.SetLoginInfo(GuiManager.Instance, loginRequest);
            switch (result)
            {
                case LoginResult.LoginFailed:
                    genericResult.AddResult((Localization.GetString("LoginErrorMessage") % loginRequest.m_siteName));
                    break;
                case LoginResult.PasswordExpired:
                    passwordEdit.Message = (Localization.GetString("PasswordExpiredMessage") % loginRequest.m_siteName);
                    return passwordEdit;
                case LoginResult.PasswordExpiredSame:
                    // This message takes the minimum strength instead of the site name.
                    passwordEdit.Message = (Localization.GetString("PasswordExpiredSameMessage") % minimumPasswordStrength);
                    return passwordEdit;
                case LoginResult.PasswordOrUserNameInvalid:
                    // Windows-type logins get a message that leaves out the user name.
                    if (loginRequest.m_bWindowsTypeLogin)
                    {
                        genericResult.AddResult((Localization.GetString("LoginOsUserDisabledMessage") % loginRequest.m_siteName));
                    }
                    else
                    {
                        genericResult.AddResult((Localization.GetString("LoginUserDisabledMessage") % loginRequest.m_userName % loginRequest.m_siteName));
                    }
                    break;
                case LoginResult.UserAlreadyLoggedIn:
                    // otherSessions must not be null here, since Any throws on null. When no
                    // sessions are listed there is nothing to force out, so a message is shown
                    // instead.
                    if (otherSessions.Any())
                    {
                        LoginForceLogout forceLogout = new LoginForceLogout(otherSessions);
                        forceLogout.SetLoginInfo(GuiManager.Instance, loginRequest);
                        return forceLogout;
                    }
                    else
                    {
                        genericResult.AddResult(Localization.GetString("ForcedLogoutNoOtherUsers"));
                    }
                    break;
                case LoginResult.InvalidUserName:
                    genericResult.AddResult((Localization.GetString("LoginUserNotFound") % loginRequest.m_siteName));
                    break;
                case LoginResult.OSCredentialsRejected:
                    genericResult.AddResult((Localization.GetString("LoginFailedValidateOsCreds") % loginRequest.m_siteName));
                    break;
                case LoginResult.UserAlreadyLoggedInSameEnvironment:
                    genericResult.AddResult((Localization.GetString("LoginAlreadyAuthenticatedMessage") % loginRequest.m_siteName));
                    break;
                case LoginResult.SslUnsupportedProtocol:
                    genericResult.AddResult((Localization.GetString("LoginSslErrorMessage") % loginRequest.m_siteName));
                    break;
                case LoginResult.KeyConflictServerClass:
                    genericResult.AddResult((Localization.GetString("LoginServerClassConflict") % loginRequest.m_siteName));
                    break;
                case LoginResult.KeyConflictServerVendorId:
                    genericResult.AddResult((Localization.GetString("LoginServerVendorIdConflict") % loginRequest.m_siteName));
                    break;
                case LoginResult.KeyConflictNumMaxServers:
                    genericResult.AddResult((Localization.GetString("LoginServerMaxServersConflict") % loginRequest.m_siteName));
                    break;
                case LoginResult.LicenseErrorUserCountExceeded:
                    genericResult.AddResult((Localization.GetString("LoginLicenseViolation") % loginRequest.m_siteName));
                    break;
                case LoginResult.LoginFailedUnknownError:
                    genericResult.AddResult((Localization.GetString("LoginUnknownErrorMessage") % loginRequest.m_siteName));
                    break;
                case LoginResult.UnexpectedErrorDuringLogin:
                    genericResult.AddResult((Localization.GetString("LoginInternalErrorMessage") % loginRequest.m_siteName));
                    break;
                case LoginResult.SameSecondaryUser:
                    genericResult.AddResult(Localization.GetString("LoginSameSecondaryUserMessage"));
                    break;
                case LoginResult.IneligibleSecondaryUser:
                    genericResult.AddResult(Localization.GetString("LoginIneligibleSecondaryUserMessage"));
                    break;
                case LoginResult.AlreadyDualAuthorized:
                    genericResult.AddResult(Localization.GetString("LoginAlreadyDualAuthorizedMessage"));
                    break;


                case LoginResult.TwoFactorSetup:
                    // The raw key is base32 encoded for the setup step. An empty key yields an
                    // empty secret, which hides the QR code, and a null key throws in the encoder.
                    LoginTotpSetup totpSetup = new LoginTotpSetup(ByteArrayToBase32String(totpKey), loginRequest.m_userName, loginRequest.m_siteName);
                    totpSetup.SetLoginInfo(GuiManager.Instance, loginRequest);
                    return totpSetup;

                case LoginResult.TotpIncorrect:
                    genericResult.AddResult(Localization.GetString("LoginTotpCodeIncorrectMessage"));
                    break;
                // Case order does not matter in a switch: any result not listed gets the
                // unknown-error message, while Success and ForceLogoutComplete below add nothing.
                default:
                    genericResult.AddResult((Localization.GetString("LoginUnknownErrorMessage") % loginRequest.m_siteName));
                    break;
                // should succeed - do nothing
                case LoginResult.Success:
                    break;
                case LoginResult.ForceLogoutComplete:
                    break;
            }
            // Null means there is no further dialog step; any failure message has already been
            // added to genericResult.
            return null;
        }
    }
}
