/*
 * Controls one external Electron process identified by an instance id: it starts the process from
 * an application path, stops it, and raises an event when it exits. It can be asked asynchronously
 * to open or close a feature, with success reported as a bool, and it can be sent authentication
 * info.
 */
using GuiClr.App.Interfaces;
using System;
using System.Threading.Tasks;

// ReSharper disable InconsistentNaming

namespace GuiClr.App.Prodigy
{
    public interface IProdigyElectronLauncher
    {
        bool IsRunning { get; }
        int InstanceId { get; }
        void StartProcess(string applicationPath);
        void StopProcess();

        Task<bool> LaunchFeatureAsync(IProdigyFeature feature);
        Task<bool> CloseFeatureAsync(IProdigyFeature feature);
        Task SendAuthenticationInfoAsync(ITqAuthenticationInfo authenticationInfo);

        event EventHandler ProcessExited;
    }
}
