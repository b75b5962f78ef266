using System;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// What shows an alert in an armed panel: a decorator over an image panel (AlertPanel) or a
    /// face match panel. The armed panel manager disposes it when the alert leaves the panel.
    /// </summary>
    public interface IAlertPanel : IDisposable
    {
    }
}
