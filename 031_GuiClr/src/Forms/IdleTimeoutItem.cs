/*
 * Shows one cluster's name and its remaining idle time, with the time set through SetValue_ from
 * ProxyBase.
 */
namespace GuiClr.Forms  
{
    public class IdleTimeoutItem : ProxyBase
    {

        private GuiClr.App.ClusterGid m_clusterId;
        private System.TimeSpan m_timeRemaining;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="clusterId">The id of the cluster</param>
        public IdleTimeoutItem(GuiClr.App.ClusterGid clusterId)
        {
            m_clusterId = clusterId;
        }

        public GuiClr.App.ClusterGid ClusterId
        {
            get
            {
                return m_clusterId;
            }
        }

        public string Name
        {
            get
            {
                // Looked up in the system catalog on every read; an unknown cluster gives an empty
                // string.
                var cluster = GuiClr.App.GuiManager.Instance.SystemCatalog.GetCluster(m_clusterId);

                if (cluster != null)
                {
                    return cluster.Name;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public System.TimeSpan TimeRemaining
        {
            get
            {
                return m_timeRemaining;
            }
            set
            {
                // Passes the field by reference, the new value and a lambda naming this property
                // to SetValue_.
                SetValue_(ref m_timeRemaining, value, () => TimeRemaining);
            }
        }
    }
}
