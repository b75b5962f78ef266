using GuiClr.App.Interfaces;
using System;
using System.Threading.Tasks;

namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// Owns the viewer launchers and sends each call to the instance named by its id.
    /// </summary>
    public interface IProdigyElectronManager : IDisposable
    {
        /// <summary>
        /// Creates an instance of an IProdigyElectronLauncher
        /// </summary>
        /// <param name="applicationPath">Path to Prodigy Index.html</param>
        int CreateProdigyElectronLauncherInstance(string applicationPath);

        /// <summary>
        /// Launches a Prodigy feature in the Electron app
        /// </summary>
        /// <param name="feature">The Prodigy feature to launch</param>
        /// <param name="electronInstanceId">an identifier for the instance of the Electron app, from CreateProdigyElectronLauncherInstance()</param>
        /// <returns>bool, true if successfully launched</returns>
        Task<bool> LaunchFeatureAsync(IProdigyFeature feature, int electronInstanceId = 1);

        /// <summary>
        /// Closes a Prodigy feature in Electron
        /// </summary>
        /// <param name="electronInstanceId">an identifier for the instance of the Electron app, from CreateProdigyElectronLauncherInstance()</param>
        /// <param name="feature">The Prodigy feature to close</param>
        /// <returns>bool, true if successfully closed</returns>
        Task<bool> CloseFeatureAsync(IProdigyFeature feature, int electronInstanceId = 1);

        /// <summary>
        /// Sends Token and Endpoint to Electron Launcher
        /// </summary>
        /// <param name="authenticationInfo">the Access Token and EndPoint</param>
        void SendAuthenticationInfo(ITqAuthenticationInfo authenticationInfo, int electronInstanceId = 1);
    }
}
