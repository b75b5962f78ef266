/*
 * Read-only description of a login session: user, domain and computer, login time, locality and
 * availability, client type, dual-authorization state, an eligibility/enabled pair of flags,
 * client ID and group IDs.
 */
using System;
using System.Collections.Generic;

namespace GuiClr.App
{
    public interface ILoginSessionInfo
    {
        LoginSessionGid Id { get; }
        UserGid UserId { get; }
        String UserName { get; }
        String UserDomainName { get; }
        String ComputerName { get; }
        DateTime LoginTime { get; }
        Boolean IsLocalSession { get; }
        Boolean IsAvailable { get; }
        ClientType TypeOfClient { get; }
        /// <summary>
        /// The required flag and the authorized flag are separate, so a session can need dual
        /// authorization without yet having it; DualAuthUsername names the second user.
        /// </summary>
        Boolean IsDualAuthRequired { get; }
        Boolean IsDualAuthorized { get; }
        String DualAuthUsername { get; }
        Boolean IsEoEligible { get; }
        Boolean IsEoEnabled { get; }
        ClientApplicationGid ClientId { get; }

        List<GroupGid> GroupGids { get; }
    }
}
