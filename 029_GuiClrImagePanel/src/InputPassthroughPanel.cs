/*
 * Lays out all children on top of each other in the same rectangle, filling the panel. The panel's
 * desired size is the largest width and the largest height among its children.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
public class InputPassthroughPanel : Panel
{
    public InputPassthroughPanel()
        : base()
    {
    }

    protected override Size MeasureOverride(Size availableSize)
    {
        Size maxChildSize = new Size();
        foreach(UIElement child in InternalChildren)
        {
            child.Measure(availableSize);
            maxChildSize.Width = Math.Max(maxChildSize.Width, child.DesiredSize.Width);
            maxChildSize.Height = Math.Max(maxChildSize.Height, child.DesiredSize.Height);
        }
        return (maxChildSize);
    }

    protected override Size ArrangeOverride(Size finalSize)
    {
        Rect childRect = new Rect(new Point(0, 0), finalSize);
        foreach(UIElement child in InternalChildren)
        {
            // Every child gets the same full rectangle, so later children cover earlier ones.
            child.Arrange(childRect);
        }
        return (finalSize);
    }
}

}
