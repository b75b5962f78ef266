namespace GuiClr.Base.Controls
{
    /// <summary>
    /// A tick box in a row of rule triggers (006 EmailAlertsSetupPage). Written from its callers,
    /// which use only what a CheckBox has: Checked, Visible, Size, position.
    /// </summary>
    public class LinkCheckBox : CheckBox
    {
    }
}
