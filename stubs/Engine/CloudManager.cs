// Stand-in for the native client engine's cloud claiming behind GuiClr.App.ICloudManager (the engine
// is a host program that is not rebuilt here; see README): 021's cloud page asks it to claim a site
// to the vendor's cloud (by activation code or anonymously for a user), to unclaim it, and for the
// claim's progress; the engine passed these to the site's cloud relay server and reported the
// answers. No cloud relay is reachable here, so each request is answered NotSupported on the
// caller's thread and no response comes.
using System;

namespace GuiClr.App
{
    public class CloudManager : ICloudManager
    {
        public void ClaimRequest(ClusterGid gid, String activationCode, EagleClr.ErrorHandler errorHandler)
        {
            errorHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        public void UnClaimRequest(ClusterGid gid, EagleClr.ErrorHandler errorHandler)
        {
            errorHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        public void AnonymousClaimRequest(ClusterGid gid, String emailAddress, UserGid userGid, EagleClr.ErrorHandler errorHandler)
        {
            errorHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        public void AnonymousClaimStatusUpdateRequest(ClusterGid gid, EagleClr.ErrorHandler errorHandler)
        {
            errorHandler?.Invoke(EagleClr.Error.NotSupported);
        }

        public event ResponseHandler ResponseRecieved { add { } remove { } }
    }
}
