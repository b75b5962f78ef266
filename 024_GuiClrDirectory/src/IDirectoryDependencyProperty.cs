/*
 * Binds a parameter proxy to a WPF dependency property without a name or access mode; NeedsCommit
 * is write-only.
 */
using System;
using System.Windows;

using GuiClr.App;

namespace GuiClr.Directory
{
    public interface IDirectoryDependencyProperty : IDisposable
    {
        void Register (IotaParameterProxy iotaProxy, string dependencyPropertyName, DependencyObject dependencyObject);

        event BoolHandler ValueChanged;
        bool NeedsCommit { set; }
    }
}
