namespace GuiClr.Client.SetupWindows
{
    public partial class NetworkSetupPage
    {
        /// <summary>
        /// The multicast range runs from the start port over the range-size item's count of ports.
        /// The size holder (U16InfoItemHolder) keeps no managed value: the item's value is the
        /// engine's, read nowhere on this side, so the range cannot be worked out here and the label
        /// is left empty.
        /// </summary>
        protected void UpdateMulticastPortRangeLabel_()
        {
            m_pMulticastPortRange.Text = string.Empty;
        }
    }
}
