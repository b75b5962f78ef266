using GuiClr.Client.ViewControls;
using NativeHandles;

namespace GuiClr.Client.SetupWindows
{
    /// <summary>
    /// The half of BandwidthSetupPage that stood in the native code, written from its callers:
    /// the server-list handler Construct_ subscribes, the Destruct_ that unsubscribes it, and the
    /// storage estimate the storage bar draws (the engine stand-in reports no storage).
    /// </summary>
    internal partial class BandwidthSetupPage
    {
        private unsafe void Destruct_()
        {
            ClientSystemHandle clientSystem = default;
            ClientSystemVC.get_Instance(ref clientSystem);

            try
            {
                clientSystem.op_MemberSelection().NewServerList -= OnNewServerList_;
            }
            finally
            {
                clientSystem.Dispose();
            }
        }

        private unsafe void OnNewServerList_(std.iz* servers)
        {
            // A changed server list can change the selected server's storage.
            if (m_valuesLoaded)
                UpdateEstimates_();
        }

        /// <summary>
        /// The share of the storage in use, for the storage bar; no storage reads as none used.
        /// </summary>
        private void UpdateEstimates_()
        {
            m_usedPct = m_totalStorage == 0 ? 0.0 : (double)m_usedStorage / m_totalStorage;
            Invalidate();
        }
    }

    /// <summary>
    /// The bandwidth page's layout sizes: the height of the statistics section at the foot of the
    /// device panel and the side of a legend swatch (values of the page's other metrics' scale).
    /// </summary>
    internal static class Constants_Bandwidth
    {
        public static readonly uint s_ui32StatsSectionHeight = (uint)GuiClr.Layout.ScaleY(25);
        public static readonly int s_i32LegendBoxWidthHeight = GuiClr.Layout.ScaleY(12);
    }
}
