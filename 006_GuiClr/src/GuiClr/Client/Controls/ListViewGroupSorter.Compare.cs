namespace GuiClr.Client.Controls
{
    internal partial class ListViewGroupSorter
    {
        /// <summary>
        /// Orders the group list's rows by their shown names.
        /// </summary>
        public int Compare(object x, object y)
        {
            return string.Compare(((System.Windows.Forms.ListViewItem)x).Text, ((System.Windows.Forms.ListViewItem)y).Text);
        }
    }
}
