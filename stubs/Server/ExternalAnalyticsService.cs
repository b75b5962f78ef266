// Stand-in for the site's server: the PbRpc "ExternalAnalytics" service. Appearance information comes
// from an analytics engine, which this stand-in does not have: every image is answered NotSupported.
using System.Linq;
using Pb.Rpc.SvcExternalAnalytics;

namespace Server
{
    public class ExternalAnalyticsService
    {
        public const int NotSupported = -26;

        public ExternalAnalyticsService(SiteServer server) { }

        public GenerateAppearanceInfoRsp GenerateAppearanceInfo(Call call, GenerateAppearanceInfoReq req)
        {
            call.RequireSession();
            var rsp = new GenerateAppearanceInfoRsp { overall_error = NotSupported };
            rsp.appearance_info_data.AddRange(req.raw_images.Select(_ => new GenerateAppearanceInfoRsp.AppearanceInfoData { error = NotSupported }));
            return rsp;
        }
    }
}
