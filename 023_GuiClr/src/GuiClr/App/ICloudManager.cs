/*
 * Declares cloud claim and unclaim requests for a cluster. Each request takes an error handler,
 * and results come back through the ResponseRecieved event rather than as return values.
 */
using System;

namespace GuiClr.App
{
    public interface ICloudManager
    {
        void ClaimRequest(ClusterGid gid, String activationCode, EagleClr.ErrorHandler errorHandler);
        void UnClaimRequest(ClusterGid gid, EagleClr.ErrorHandler errorHandler);
        void AnonymousClaimRequest(ClusterGid gid, String emailAddress, UserGid userGid, EagleClr.ErrorHandler errorHandler);
        void AnonymousClaimStatusUpdateRequest(ClusterGid gid, EagleClr.ErrorHandler errorHandler);

        event ResponseHandler ResponseRecieved;
    }
}
