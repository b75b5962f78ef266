namespace GuiClr.App
{
    public partial class ActivePanelTracker
    {
        private ActivePanelTracker()
        {
            m_pNativeImpl = new Owl.NativeAutoPointerWrap<ActivePanelTrackerNativeImpl>();
            Construct_();
        }

        /// <summary>
        /// Ends one BeginUpdate.
        /// </summary>
        public void EndUpdate()
        {
            --m_bUpdateCount;
        }
    }
}
