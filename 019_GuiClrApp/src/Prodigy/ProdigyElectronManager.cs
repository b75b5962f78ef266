using EagleClr;
using GuiClr.App.Interfaces;
using GuiClr.App.LoginMgmt;
using GuiClr.Configs;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;


namespace GuiClr.App.Prodigy
{
    /// <summary>
    /// Manager for the Prodigy app. Exposes handles for launching, closing or adding
    /// features.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class ProdigyElectronManager : IProdigyElectronManager, IDisposable
    {
        /// <summary>
        /// Instantiates a new instance of <see cref="ProdigyElectronManager"/>. Creates an instance
        /// of an Electron app launcher if an application path is configured.
        /// </summary>
        public ProdigyElectronManager()
        {
            // Subscribed before any launcher exists, so a login change or new authentication info
            // that arrives during construction still reaches this manager; Dispose removes both
            // handlers.
            GuiManager.Instance.LoginManager.IsLoggedInChanged += OnLoginStatusUpdate_;
            GuiManager.Instance.TqSystemCache.OnAuthenticationInfoChanged +=
                OnTranquilityAuthenticationInfoChanged_;

            string electronPath = GuiManager.Instance.ConfigItemManager?.GetStringConfigItem(
                ConfigItemNames.ProdigyPlatformElectronExePath
            );

            // With no configured path no launcher is created here, and LaunchFeatureAsync then
            // returns false for the default instance id 1 until
            // CreateProdigyElectronLauncherInstance is called.
            if (!string.IsNullOrEmpty(electronPath))
            {
                CreateProdigyElectronLauncherInstance(electronPath);
            }
        }


        /// <summary>
        /// Creates and initializes a new instance for the Prodigy Electron App launcher.
        /// </summary>
        /// <param name="applicationPath">The complete path to the Prodigy app to launch.</param>
        /// <returns>The instance Id for the new launcher.</returns>
        public int CreateProdigyElectronLauncherInstance(string applicationPath)
        {
            // Ids start at 1 and only grow; an id whose launcher has exited is never handed out
            // again, so the dictionary key is always new.
            m_electronInstanceCount++;

            ProdigyElectronLauncher prodigyElectronLauncher =
                new ProdigyElectronLauncher(m_electronInstanceCount);

            // Subscribed before StartProcess so that an immediate exit still removes the entry; if
            // the process exits before the Add below runs, Remove finds no key and the launcher is
            // then added after it has already exited.
            prodigyElectronLauncher.ProcessExited += ProdigyElectronLauncher_ProcessExited_;
            prodigyElectronLauncher.StartProcess(applicationPath);

            // Added under m_lockList, like CloseProdigyElectronInstances_, so the dictionary is
            // never changed by two threads at once.
            lock (m_lockList)
            {
                m_prodigyElectronLaunchers.Add(m_electronInstanceCount, prodigyElectronLauncher);
            }

            return m_electronInstanceCount;
        }

        /// <summary>
        /// Launches the specified feature in the specified app instance. 
        /// </summary>
        /// <param name="feature"><see cref="IProdigyFeature"/> to launch.</param>
        /// <param name="electronInstanceId">Id of the instance of the Electron app.</param>
        /// <returns>Whether the feature was launched or not.</returns>
        public async Task<bool> LaunchFeatureAsync(IProdigyFeature feature,
                                                   int electronInstanceId = 1)
        {
            IProdigyElectronLauncher launcher;
            lock (m_lockList)
            {
                if (!m_prodigyElectronLaunchers.TryGetValue(electronInstanceId, out launcher))
                {
                    return false;
                }
            }

            // The launcher is looked up once under m_lockList and then used outside the lock.
            return await launcher.LaunchFeatureAsync(feature);
        }

        /// <summary>
        /// Closes the specified feature in the specified app instance. 
        /// </summary>
        /// <param name="feature"><see cref="IProdigyFeature"/> to close.</param>
        /// <param name="electronInstanceId">Id of the instance of the Electron app.</param>
        /// <returns>Whether the feature was closed or not.</returns>
        public async Task<bool> CloseFeatureAsync(IProdigyFeature feature,
                                                  int electronInstanceId = 1)
        {
            IProdigyElectronLauncher launcher;
            lock (m_lockList)
            {
                if (!m_prodigyElectronLaunchers.TryGetValue(electronInstanceId, out launcher))
                {
                    return false;
                }
            }

            return await launcher.CloseFeatureAsync(feature);
        }

        /// <summary>
        /// Sends authentication info to the specified launcher instance.
        /// </summary>
        /// <param name="authenticationInfo">Authentication info to send.</param>
        /// <param name="electronInstanceId">Id of the instance of the Electron app.</param>
        public void SendAuthenticationInfo(ITqAuthenticationInfo authenticationInfo,
                                           int electronInstanceId = 1)
        {
            lock (m_lockList)
            {
                if (m_prodigyElectronLaunchers.ContainsKey(electronInstanceId))
                {
                    // Not awaited: the caller returns before the info is delivered, and any failure in
                    // the returned task is not observed here.
                    m_prodigyElectronLaunchers[electronInstanceId].SendAuthenticationInfoAsync(
                        authenticationInfo);
                }
            }
        }

        #region IDisposable Support

        /// <summary>
        /// Handles disposal of resources.
        /// </summary>
        public void Dispose()
        {
            // Launchers are stopped before the event handlers are removed, so a login change or
            // authentication update can still run during this call.
            CloseProdigyElectronInstances_();

            try
            {
                // The null checks guard against GuiManager members already being cleared at
                // shutdown; the catch also covers GuiManager.Instance itself being null.
                if (GuiManager.Instance.LoginManager != null)
                {
                    GuiManager.Instance.LoginManager.IsLoggedInChanged -= OnLoginStatusUpdate_;
                }

                if (GuiManager.Instance.TqSystemCache != null)
                {
                    GuiManager.Instance.TqSystemCache.OnAuthenticationInfoChanged -=
                        OnTranquilityAuthenticationInfoChanged_;
                }
                
            }
            catch (NullReferenceException e)
            {
                k_logger.Warning($"Error encountered while disposing Prodigy Manager: {e.Message}");
            }
        }
        #endregion // IDisposable Support        
        #region Private Methods
        /// <summary>
        /// Remove the electron launcher instance from the collecrtion which raised the callback.
        /// </summary>
        /// <param name="sender">Listener sending the event.</param>
        /// <param name="e">Event args for the event.</param>
        private void ProdigyElectronLauncher_ProcessExited_(object sender, EventArgs e)
        {
            // Runs on whatever thread raises ProcessExited and takes m_lockList, so it is
            // serialized with the other users of the dictionary.
            if (sender is IProdigyElectronLauncher instance)
            {
                // the launcher process already exited, no need to stop the process, just
                // remove the instance.
                lock (m_lockList)
                {
                    m_prodigyElectronLaunchers.Remove(instance.InstanceId);
                }
            }
        }

        /// <summary>
        /// Stops all instances of Electron app launchers.
        /// </summary>
        private void CloseProdigyElectronInstances_()
        {
            // close all instances of the electron apps
            lock (m_lockList)
            {
                foreach (var electronInstance in m_prodigyElectronLaunchers)
                {
                    if (electronInstance.Value != null)
                    {
                        // Unhooked before StopProcess so the exit event raised by stopping does
                        // not remove entries from the dictionary while it is being enumerated.
                        electronInstance.Value.ProcessExited -= 
                            ProdigyElectronLauncher_ProcessExited_;
                        electronInstance.Value.StopProcess();
                    }
                }
                // Cleared after the loop because removing entries during foreach would invalidate
                // the enumerator.
                m_prodigyElectronLaunchers.Clear();
            }
        }

        /// <summary>
        /// Only a logout closes the instances; a login leaves them running and relies on
        /// OnTranquilityAuthenticationInfoChanged_ to push new credentials.
        /// </summary>
        private void OnLoginStatusUpdate_()
        {
            // Close all prodigy instances since a new cluster would now be in use
            if (!GuiManager.Instance.LoginManager.IsLoggedIn)
            {
                CloseProdigyElectronInstances_();
            }
        }

        private void OnTranquilityAuthenticationInfoChanged_(object sender,
                                                             (TqLoginResult loginResult,
                                                              ITqAuthenticationInfo authenticationInfo
                                                             ) e)
        {
            // Any other login result leaves the running instances with their previous
            // authentication info.
            if (e.loginResult == TqLoginResult.Success)
            {
                // Add authentication info for all launcher instances
                lock (m_lockList)
                {
                    foreach (var electronInstance in m_prodigyElectronLaunchers)
                    {
                        // Safe to call inside the loop because SendAuthenticationInfo does not change
                        // the dictionary; the exit handler waits on m_lockList until the loop ends.
                        SendAuthenticationInfo(e.authenticationInfo, electronInstance.Key);
                    }
                }
            }

        }
        #endregion // Private Methods

        #region Private Members

        private readonly object m_lockList = new object();
        private int m_electronInstanceCount;
        /// <summary>
        /// Keyed by launcher instance id; the key always equals the launcher's InstanceId, which
        /// the exit handler relies on to remove it.
        /// </summary>
        private Dictionary<int, IProdigyElectronLauncher> m_prodigyElectronLaunchers =
            new Dictionary<int, IProdigyElectronLauncher>();

        private static readonly Logger k_logger =
            new Logger(typeof(ProdigyElectronManager).FullName);

        #endregion // Private Members
    }
}
