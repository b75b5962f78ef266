/*
 * Builds the access control list for the named pipe. It grants read/write to the current
 * identity's owner SID, makes that SID the pipe owner, and denies full control to network logons.
 */
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Diagnostics.CodeAnalysis;

namespace GuiClr.App.Prodigy
{
    [ExcludeFromCodeCoverage]
    internal static class PipeSecurityBuilder
    {
        public static PipeSecurity RestrictAccessToLocalUser()
        {
            var security = new PipeSecurity();
            security.AddAccessRule(DenyNetworkAccess_());
            security.AddAccessRule(AllowCurrentUserAccess_());
            security.SetOwner(CurrentUserId_());
            return security;
        }

        private static SecurityIdentifier CurrentUserId_()
        {
            return WindowsIdentity.GetCurrent().Owner;
        }

        private static PipeAccessRule DenyNetworkAccess_()
        {
            // Windows applies deny entries before allow entries, so a network logon of the same
            // user is still refused.
            return new PipeAccessRule(new SecurityIdentifier(WellKnownSidType.NetworkSid, null), PipeAccessRights.FullControl, AccessControlType.Deny);
        }

        private static PipeAccessRule AllowCurrentUserAccess_()
        {
            return new PipeAccessRule(CurrentUserId_(), PipeAccessRights.ReadWrite, AccessControlType.Allow);
        }
    }
}
