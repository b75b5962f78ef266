namespace GuiClr.ViewWindow
{
    // Moved out of Eagle/GuiClrViewWindow.cs: it names the ViewWindow class, which the other
    // declarations there do not wait for.
    public delegate void  ViewWindowEventHandler(ViewWindow pViewWindow);
}
