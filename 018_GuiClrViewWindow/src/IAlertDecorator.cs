using System;
using System.Windows.Controls;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// An image panel decorator that marks an alarm (AlertPanel). It sits in the panel's decorator
    /// stack, and the panel removes and disposes it when the alarm ends.
    /// </summary>
    public abstract class IAlertDecorator : ContentControl, IDisposable
    {
        public abstract void Dispose();
    }
}
