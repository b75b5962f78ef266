using Pb.Rpc.SvcNodes;
using ProtoBuf;

namespace Pb.Rpc.SvcNodes
{
  /// <summary>
  /// RPC definition for the Nodes service
  /// </summary>
  public interface INodes
  {
    /// <summary>
    /// PreJoinPoke is used before a node joins the network, while Poke and Ping are for nodes that
    /// are already members.
    /// </summary>
    PokeRsp Poke(PokeReq request);
    PreJoinPokeRsp PreJoinPoke(PreJoinPokeReq request);
    PingRsp Ping(PingReq request);
    RemoveServersRsp RemoveServers(RemoveServersReq request);
    GetNodesOverviewRsp GetNodesOverview(GetNodesOverviewReq request);
    AddServerNodeRsp AddServerNode(AddServerNodeReq request);
    /// <summary>
    /// Enables or disables discovery of server nodes.
    /// </summary>
    SetNodeDiscoveryRsp SetNodeDiscovery(SetNodeDiscoveryReq request);
  };

  /// <summary>
  /// List of possible node states.
  /// </summary>
  [ProtoContract(Name="StateType")]
  public enum StateType
  {
    /// <summary>
    /// Initialization state. In this state the node is not part of the network or the network's
    /// state is being settled.
    /// </summary>
    [ProtoEnum(Name="STATE_TYPE_INIT", Value=0)]
    STATE_TYPE_INIT = 0,
    /// <summary>
    /// Active state. In this state the node is fully active, its own state is settled and it
    /// interacts with the rest of the network.
    /// </summary>
    [ProtoEnum(Name="STATE_TYPE_ACTIVE", Value=1)]
    STATE_TYPE_ACTIVE = 1,
    /// <summary>
    /// Timed wait state. In this state a node waits until a timed event expires.
    /// </summary>
    [ProtoEnum(Name="STATE_TYPE_TIMED_WAIT", Value=2)]
    STATE_TYPE_TIMED_WAIT = 2,
    /// <summary>
    /// Inactive state. In this state the node is not active is fully stopped.
    /// </summary>
    [ProtoEnum(Name="STATE_TYPE_INACTIVE", Value=3)]
    STATE_TYPE_INACTIVE = 3,
  }
}
