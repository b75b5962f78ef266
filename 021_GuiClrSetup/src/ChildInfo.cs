/*
 * Holds a cluster id, rank group id, cluster name and session token in a protobuf-serializable
 * record; each setter hands its backing field and a property lambda to the base SetValue_.
 */
using System.Windows;

using GuiClr.App;

namespace GuiClr.Setup
{
	[ProtoBuf.ProtoContract()]
	public class ChildInfo : ProxyBase
    {
		/// <summary>
		/// ProtoMember numbers 1 to 4 identify fields on the wire, so renumbering breaks reading
		/// previously serialized data.
		/// </summary>
		[ProtoBuf.ProtoMember(1)]
		public Gid ClusterGid
		{
			get
			{
				return m_clusterGid;
			}
			set
			{
				SetValue_(ref m_clusterGid, value, () => ClusterGid);
			}
		}

		[ProtoBuf.ProtoMember(2)]
		public SiteGroupGid RankGid
		{
			get
			{
				return m_rankGid;
			}
			set
			{
				SetValue_(ref m_rankGid, value, () => RankGid);
			}
		}

		[ProtoBuf.ProtoMember(3)]
		public string ClusterName
		{
			get
			{
				return m_clusterName;
			}
			set
			{
				SetValue_(ref m_clusterName, value, () => ClusterName);
			}
		}

		[ProtoBuf.ProtoMember(4)]
		public string SessionToken
		{
			get
			{
				return m_sessionToken;
			}
			set
			{
				SetValue_(ref m_sessionToken, value, () => SessionToken);
			}
		}

		Gid m_clusterGid;
        SiteGroupGid m_rankGid;
		string m_sessionToken;
		string m_clusterName;
    }
}
