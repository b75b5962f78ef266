/*
 * Declares seven client calls for text capture and code pages. StartCapture and StopCapture form
 * one pair, InitiateTtxSetup and FinishTtxSetup another, and three calls list and convert code
 * pages.
 */
namespace Pb.Rpc.Client.SvcTextTransact
{
    public interface ITextTransact
    {
        global::Pb.Rpc.Client.SvcTextTransact.StartCaptureRsp StartCapture(global::Pb.Rpc.Client.SvcTextTransact.StartCaptureReq request);
        global::Pb.Rpc.Client.SvcTextTransact.StopCaptureRsp StopCapture(global::Pb.Rpc.Client.SvcTextTransact.StopCaptureReq request);
        /// <summary>
        /// InitiateTtxSetup and FinishTtxSetup are distinct calls with their own messages; the
        /// interface does not enforce that one runs before the other.
        /// </summary>
        global::Pb.Rpc.Client.SvcTextTransact.InitiateTtxSetupRsp InitiateTtxSetup(global::Pb.Rpc.Client.SvcTextTransact.InitiateTtxSetupReq request);
        global::Pb.Rpc.Client.SvcTextTransact.FinishTtxSetupRsp FinishTtxSetup(global::Pb.Rpc.Client.SvcTextTransact.FinishTtxSetupReq request);
        global::Pb.Rpc.Client.SvcTextTransact.GetAvailableCodePagesRsp GetAvailableCodePages(global::Pb.Rpc.Client.SvcTextTransact.GetAvailableCodePagesReq request);
        global::Pb.Rpc.Client.SvcTextTransact.ConvertFromCodePageRsp ConvertFromCodePage(global::Pb.Rpc.Client.SvcTextTransact.ConvertFromCodePageReq request);
        global::Pb.Rpc.Client.SvcTextTransact.ConvertToCodePageRsp ConvertToCodePage(global::Pb.Rpc.Client.SvcTextTransact.ConvertToCodePageReq request);
    }
	
}
