namespace GuiClr.Client.SetupWindows
{
    partial class WatchListItem
    {
        /// <summary>
        /// Frees the row's native watch record, once (Module1.FreeAuto clears the pointer).
        /// </summary>
        private unsafe void Destruct_()
        {
            Module1.FreeAuto(ref m_pWatch);
        }
    }
}
