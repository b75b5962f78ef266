/*
 * Holds a read-only snapshot of one cluster, made of its id, parent and child ids, child names,
 * display name, authentication, availability and cloud flags, alarm configuration server and data
 * collection id. Each value lives in a private field and is exposed through a getter only, so a
 * ClusterInfo changes only through its constructors or code inside the class. Three constructors
 * set different subsets of the fields, and any field a constructor skips keeps its language
 * default.
 */
namespace GuiClr.App
{
    using System.Collections.Generic;
    using System.Linq;

    using EagleCs;

    public partial class ClusterInfo
    {

        /// <summary>

        /// Built from the native record as its store passes it. The record's layout is not known on

        /// this side, so the fields keep their defaults (collections start empty).

        /// </summary>

        internal unsafe ClusterInfo(NativeLayouts.NativeBlockEightyEight* nativeInfo) : this((ClusterGid)null, (DataCollectionGid)null)

        {

        }

        /// <summary>
        /// Each of these fields backs the getter of the same name below, and none is set outside
        /// the constructors shown here.
        /// </summary>
        private bool m_bIsAuthenticated;
        private bool m_bIsAvailable;
        private bool m_bIsCloudConnected;
        private string m_parentName;
        private IDictionary<ClusterGid, string> m_childGidInfos;
        private ClusterGid m_id;
        private ClusterGid m_parentId;
        private IEnumerable<ClusterGid> m_childIds;
        private string m_name;
        private ServerGid m_alarmCfgServerId;
        private DataCollectionGid m_dataCollectionId;

        /// <summary>
        /// Initializes a new instance of the <see cref="ClusterInfo"/> class.
        /// </summary>
        /// <param name="clusterGid">The cluster ID.</param>
        /// <param name="bIsAuthenticated">True if authenticated.</param>
        /// <param name="bIsAvailable">True if available.</param>
        public ClusterInfo(ClusterGid clusterGid, bool bIsAuthenticated, bool bIsAvailable)
        {
            // Only this constructor gives ChildIds an empty sequence, so callers that built the
            // object this way can enumerate it without a null check.
            m_childIds = Enumerable.Empty<ClusterGid>();
            m_id = clusterGid;
            m_bIsAuthenticated = bIsAuthenticated;
            m_bIsAvailable = bIsAvailable;
            // Cloud connection always starts false here; no constructor takes it as an argument.
            m_bIsCloudConnected = false;
        }

        /// <summary>
        /// This constructor sets only the id, data collection id and the two flags, so ChildIds,
        /// ChildGidInfos, Name and the parent fields stay null; the native-record constructor
        /// chains here with both ids null.
        /// </summary>
        public ClusterInfo(ClusterGid clusterGid, DataCollectionGid dataCollectionId = null, bool bIsAuthenticated = false, bool bIsAvailable = false)
        {
            m_id = clusterGid;
            m_dataCollectionId = dataCollectionId;
            m_bIsAuthenticated = bIsAuthenticated;
            m_bIsAvailable = bIsAvailable;
        }

        #region Properties

        public virtual ClusterGid Id
        {
            get { return m_id; }
        }

        public ClusterGid ParentId
        {
            get { return m_parentId; }
        }

        public IEnumerable<ClusterGid> ChildIds
        {
            get { return m_childIds; }
        }

        public IDictionary<ClusterGid, string> ChildGidInfos
        {
            get { return m_childGidInfos; }
        }

        public string ParentName
        {
            get { return m_parentName; }
        }

        public string Name
        {
            get { return m_name; }
        }

        public bool IsAuthenticated
        {
            get { return m_bIsAuthenticated; }
        }

        public bool IsAvailable
        {
            get { return m_bIsAvailable; }
        }

        public bool IsCloudConnected
        {
            get { return m_bIsCloudConnected; }
        }

        public ServerGid AlarmCfgServerId
        {
            get { return m_alarmCfgServerId; }
        }

        public DataCollectionGid DataCollectionId
        {
            get { return m_dataCollectionId; }
        }

        #endregion

        /// <summary>
        /// Returns the stored name unchanged, so the text is null when no name has been set.
        /// </summary>
        public override string ToString()
        {
            return m_name;
        }
    }
}
