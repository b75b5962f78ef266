namespace GuiClr.Client.TextTransact
{
    /// <summary>
    /// The form's native cleanup, which both dispose paths run first and no file held: the form's
    /// own native part is freed and the pointer cleared (through Module1.FreeAuto, as TextSourceHolder's
    /// release), so a second path frees nothing.
    /// </summary>
    internal partial class WatchItemEditForm
    {
        private unsafe void Destruct_()
        {
            Module1.FreeAuto( ref m_pNativeImpl );
        }
    }
}
