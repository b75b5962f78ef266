namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Resource keys the view window's code names (the styles are in Resources.xaml).
    /// </summary>
    public static class ViewConstants
    {
        public const string kWindowStyleWithoutMargin = "WindowStyleWithoutMargin";
    }
}
