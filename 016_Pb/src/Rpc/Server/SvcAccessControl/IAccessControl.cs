/*
 * Declares the server-side access-control contract with the same twelve method names as the client
 * one. Each method takes a request type from Pb.Rpc.Server.SvcAccessControl but returns a response
 * type from Pb.Rpc.Client.SvcAccessControl. A change to a client response type therefore changes
 * this interface as well.
 */
namespace Pb.Rpc.Server.SvcAccessControl
{
	public interface IAccessControl
    {
        /// <summary>
        /// GrantDoor shows the mix: its GrantDoorReq is the server type and its GrantDoorRsp is the
        /// client type, so both namespaces must stay in step for implementations to compile.
        /// </summary>
        Pb.Rpc.Client.SvcAccessControl.GrantDoorRsp GrantDoor(global::Pb.Rpc.Server.SvcAccessControl.GrantDoorReq request);
        Pb.Rpc.Client.SvcAccessControl.GetGroupsRsp GetGroups(global::Pb.Rpc.Server.SvcAccessControl.GetGroupsReq request);
        Pb.Rpc.Client.SvcAccessControl.GetUsersForGroupRsp GetUsersForGroup(global::Pb.Rpc.Server.SvcAccessControl.GetUsersForGroupReq request);
        Pb.Rpc.Client.SvcAccessControl.GetUserRsp GetUser(global::Pb.Rpc.Server.SvcAccessControl.GetUserReq request);
        Pb.Rpc.Client.SvcAccessControl.GetUserByUserNameRsp GetUserByUserName(global::Pb.Rpc.Server.SvcAccessControl.GetUserByUserNameReq request);
        Pb.Rpc.Client.SvcAccessControl.GetUsersByQueryRsp GetUsersByQuery(global::Pb.Rpc.Server.SvcAccessControl.GetUsersByQueryReq request);
        Pb.Rpc.Client.SvcAccessControl.CheckAuthenticationRsp CheckAuthentication(global::Pb.Rpc.Server.SvcAccessControl.CheckAuthenticationReq request);
        Pb.Rpc.Client.SvcAccessControl.UpdateConnectionRsp UpdateConnection(global::Pb.Rpc.Server.SvcAccessControl.UpdateConnectionReq request);
        Pb.Rpc.Client.SvcAccessControl.SubscribeDoorEventsRsp SubscribeDoorEvents(global::Pb.Rpc.Server.SvcAccessControl.SubscribeDoorEventsReq request);
        Pb.Rpc.Client.SvcAccessControl.UnsubscribeDoorEventsRsp UnsubscribeDoorEvents(global::Pb.Rpc.Server.SvcAccessControl.UnsubscribeDoorEventsReq request);
        Pb.Rpc.Client.SvcAccessControl.GetIdentityPhotoRsp GetIdentityPhoto(global::Pb.Rpc.Server.SvcAccessControl.GetIdentityPhotoReq request);
        Pb.Rpc.Client.SvcAccessControl.UpdateElectionDataRsp UpdateElectionData(global::Pb.Rpc.Server.SvcAccessControl.UpdateElectionDataReq request);
    }
	
}
