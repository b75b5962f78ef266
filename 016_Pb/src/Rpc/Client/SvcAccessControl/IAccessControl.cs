/*
 * Declares the client-side access-control contract: twelve calls, each taking one request message
 * from Pb.Rpc.Client.SvcAccessControl and returning its paired response. The Server namespace has
 * an IAccessControl with the same method names that returns these same response types.
 */
namespace Pb.Rpc.Client.SvcAccessControl
{
	public interface IAccessControl
    {
        global::Pb.Rpc.Client.SvcAccessControl.GrantDoorRsp GrantDoor(global::Pb.Rpc.Client.SvcAccessControl.GrantDoorReq request);
        global::Pb.Rpc.Client.SvcAccessControl.GetGroupsRsp GetGroups(global::Pb.Rpc.Client.SvcAccessControl.GetGroupsReq request);
        global::Pb.Rpc.Client.SvcAccessControl.GetUsersForGroupRsp GetUsersForGroup(global::Pb.Rpc.Client.SvcAccessControl.GetUsersForGroupReq request);
        global::Pb.Rpc.Client.SvcAccessControl.GetUserRsp GetUser(global::Pb.Rpc.Client.SvcAccessControl.GetUserReq request);
        /// <summary>
        /// GetUserByUserName and GetUsersByQuery are lookups separate from GetUser, each with its
        /// own request and response type.
        /// </summary>
        global::Pb.Rpc.Client.SvcAccessControl.GetUserByUserNameRsp GetUserByUserName(global::Pb.Rpc.Client.SvcAccessControl.GetUserByUserNameReq request);
        global::Pb.Rpc.Client.SvcAccessControl.GetUsersByQueryRsp GetUsersByQuery(global::Pb.Rpc.Client.SvcAccessControl.GetUsersByQueryReq request);
        global::Pb.Rpc.Client.SvcAccessControl.CheckAuthenticationRsp CheckAuthentication(global::Pb.Rpc.Client.SvcAccessControl.CheckAuthenticationReq request);
        global::Pb.Rpc.Client.SvcAccessControl.UpdateConnectionRsp UpdateConnection(global::Pb.Rpc.Client.SvcAccessControl.UpdateConnectionReq request);
        /// <summary>
        /// SubscribeDoorEvents and UnsubscribeDoorEvents are separate calls with separate messages.
        /// The interface keeps no state linking them, so pairing them is left to the caller.
        /// </summary>
        global::Pb.Rpc.Client.SvcAccessControl.SubscribeDoorEventsRsp SubscribeDoorEvents(global::Pb.Rpc.Client.SvcAccessControl.SubscribeDoorEventsReq request);
        global::Pb.Rpc.Client.SvcAccessControl.UnsubscribeDoorEventsRsp UnsubscribeDoorEvents(global::Pb.Rpc.Client.SvcAccessControl.UnsubscribeDoorEventsReq request);
        global::Pb.Rpc.Client.SvcAccessControl.GetIdentityPhotoRsp GetIdentityPhoto(global::Pb.Rpc.Client.SvcAccessControl.GetIdentityPhotoReq request);
        global::Pb.Rpc.Client.SvcAccessControl.UpdateElectionDataRsp UpdateElectionData(global::Pb.Rpc.Client.SvcAccessControl.UpdateElectionDataReq request);
    }
	
}
