namespace GuiClr
{
    /// <summary>
    /// The standard height of a one-line control, which 006's RuleMgmtSetupPage stacks its buttons
    /// by ("three stacked buttons, each one standard height plus one buffer"); no file set it under
    /// this name. It is the default button height, scaled as s_defaultButtonSize is.
    /// </summary>
    public partial class Layout
    {
        public static int s_standardHeight
        {
            get { return s_defaultButtonSize.Height; }
        }
    }
}
