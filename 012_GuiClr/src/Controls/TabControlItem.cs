namespace GuiClr.Controls
{
    /// <summary>
    /// The container TabControl wraps each of its items in.
    /// </summary>
    public class TabControlItem : System.Windows.Controls.TabItem
    {
    }
}
