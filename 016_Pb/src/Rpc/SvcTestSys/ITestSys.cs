/*
 * Declares the TestSys RPC contract and the ServiceType wire enum. Besides TimeQuery and
 * SetPacketLoss, the methods fall into prefix groups: Vs group and synced-group calls, Gossip,
 * Consistency, SyncedConnection and election queries. Each method is a synchronous call from one
 * request message to one response, and the interface enforces no order between start, stop and
 * query calls.
 */
using Pb.Rpc.SvcTestSys;
using ProtoBuf;

namespace Pb.Rpc.SvcTestSys
{
  /// <summary>
  /// RPC definition for the TestSys service
  /// </summary>
  public interface ITestSys
  {
    TimeQueryRsp TimeQuery(TimeQueryReq request);
    SetPacketLossRsp SetPacketLoss(SetPacketLossReq request);
    GetVsGroupHostServicesRsp GetVsGroupHostServices(GetVsGroupHostServicesReq request);
    GetVsSyncedGroupHostServicesRsp GetVsSyncedGroupHostServices(GetVsSyncedGroupHostServicesReq request);
    /// <summary>
    /// Start and stop are separate operations with separate message types; nothing in this contract
    /// ties a stop to an earlier start.
    /// </summary>
    StartVsServiceRsp StartVsService(StartVsServiceReq request);
    StopVsServiceRsp StopVsService(StopVsServiceReq request);
    GetVsMembershipRsp GetVsMembership(GetVsMembershipReq request);
    EnableVsRecordingRsp EnableVsRecording(EnableVsRecordingReq request);
    PopVsMembershipRsp PopVsMembership(PopVsMembershipReq request);
    PopVsLastMessageRsp PopVsLastMessage(PopVsLastMessageReq request);
    BroadcastVsMessageRsp BroadcastVsMessage(BroadcastVsMessageReq request);
    VsSyncedGroupTickRsp VsSyncedGroupTick(VsSyncedGroupTickReq request);
    VsSyncedGroupGetStateRsp VsSyncedGroupGetState(VsSyncedGroupGetStateReq request);
    VsSyncedGroupGetMembersRsp VsSyncedGroupGetMembers(VsSyncedGroupGetMembersReq request);
    /// <summary>
    /// This member uses an upper-case VS prefix, unlike the other Vs members, and its Req and Rsp
    /// types carry the same spelling.
    /// </summary>
    VSRepeatMessageRsp VSRepeatMessage(VSRepeatMessageReq request);
    StartGossipServiceRsp StartGossipService(StartGossipServiceReq request);
    StopGossipServiceRsp StopGossipService(StopGossipServiceReq request);
    EnableGossipRecordingRsp EnableGossipRecording(EnableGossipRecordingReq request);
    GenerateGossipUpdateRsp GenerateGossipUpdate(GenerateGossipUpdateReq request);
    GetGossipRecordingRsp GetGossipRecording(GetGossipRecordingReq request);
    GetGossipLastUpdateSentRsp GetGossipLastUpdateSent(GetGossipLastUpdateSentReq request);
    /// <summary>
    /// The Consistency group covers setting, getting, removing, syncing and clearing entries,
    /// listing domains, configuration, forced sync, starting and stopping messaging, and recording.
    /// </summary>
    ConsistencySetEntriesRsp ConsistencySetEntries(ConsistencySetEntriesReq request);
    ConsistencyGetEntriesRsp ConsistencyGetEntries(ConsistencyGetEntriesReq request);
    ConsistencyRemEntriesRsp ConsistencyRemEntries(ConsistencyRemEntriesReq request);
    ConsistencySynEntriesRsp ConsistencySynEntries(ConsistencySynEntriesReq request);
    ConsistencyGetDomainsRsp ConsistencyGetDomains(ConsistencyGetDomainsReq request);
    ConsistencyClearEntriesRsp ConsistencyClearEntries(ConsistencyClearEntriesReq request);
    ConsistencyConfigureRsp ConsistencyConfigure(ConsistencyConfigureReq request);
    ConsistencyForceSyncRsp ConsistencyForceSync(ConsistencyForceSyncReq request);
    ConsistencyStartMessagingRsp ConsistencyStartMessaging(ConsistencyStartMessagingReq request);
    ConsistencyStopMessagingRsp ConsistencyStopMessaging(ConsistencyStopMessagingReq request);
    ConsistencyEnableRecordingRsp ConsistencyEnableRecording(ConsistencyEnableRecordingReq request);
    ConsistencyGetRecordingRsp ConsistencyGetRecording(ConsistencyGetRecordingReq request);
    /// <summary>
    /// The SyncedConnection calls start and stop a test, poll whether it is done, and read its
    /// state and RegCfg members.
    /// </summary>
    SyncedConnectionStartTestRsp SyncedConnectionStartTest(SyncedConnectionStartTestReq request);
    SyncedConnectionStopTestRsp SyncedConnectionStopTest(SyncedConnectionStopTestReq request);
    SyncedConnectionIsDoneRsp SyncedConnectionIsDone(SyncedConnectionIsDoneReq request);
    SyncedConnectionGetStateRsp SyncedConnectionGetState(SyncedConnectionGetStateReq request);
    SyncedConnectionGetRegCfgMembersRsp SyncedConnectionGetRegCfgMembers(SyncedConnectionGetRegCfgMembersReq request);
    TestElectionRegisterRsp TestElectionRegister(TestElectionRegisterReq request);
    TestElectionSetParamsRsp TestElectionSetParams(TestElectionSetParamsReq request);
    TestElectionWhoIsElectedRsp TestElectionWhoIsElected(TestElectionWhoIsElectedReq request);
    /// <summary>
    /// MasterElection has only a who-is-elected query here, while the TestElection group can also
    /// register and set parameters.
    /// </summary>
    MasterElectionWhoIsElectedRsp MasterElectionWhoIsElected(MasterElectionWhoIsElectedReq request);
  };

  /// <summary>
  /// The ProtoContract Name sets the enum's schema name, so renaming the C# type leaves
  /// serialization unchanged as long as this Name stays the same.
  /// </summary>
  [ProtoContract(Name="ServiceType")]
  public enum ServiceType
  {
    /// <summary>
    /// Each ProtoEnum Value is the number sent on the wire, so it must match its constant and must
    /// never be reused or renumbered; 0 is what an unset field reads as.
    /// </summary>
    [ProtoEnum(Name="SERVICE_TYPE_UNKNOWN", Value=0)]
    SERVICE_TYPE_UNKNOWN = 0,
    [ProtoEnum(Name="SERVICE_TYPE_WHITE_BOARD", Value=1)]
    SERVICE_TYPE_WHITE_BOARD = 1,
    [ProtoEnum(Name="SERVICE_TYPE_CONNECTION_TEST_HOST", Value=2)]
    SERVICE_TYPE_CONNECTION_TEST_HOST = 2,
    [ProtoEnum(Name="SERVICE_TYPE_SYNCED_CONNECTION_TEST_HOST", Value=3)]
    SERVICE_TYPE_SYNCED_CONNECTION_TEST_HOST = 3,
  }
}
