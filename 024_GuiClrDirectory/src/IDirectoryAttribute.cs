/*
 * Register binds a named attribute, with its access mode, through a parameter proxy to a WPF
 * dependency property; instances are disposable.
 */
using System;
using System.Windows;

using GuiClr.App;

namespace GuiClr.Directory
{
    public interface IDirectoryAttribute : IDisposable
    {
        void Register (string name, AttributeType type, IotaParameterProxy proxy, string dependencyPropertyName, DependencyObject dependencyObject);

        event BoolHandler DependencyValueChanged;
    }
}
