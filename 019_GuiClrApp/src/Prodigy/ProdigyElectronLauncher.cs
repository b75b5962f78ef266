/*
 * Launches the external Electron application and exchanges messages with it over a PipeServer. The
 * constructor starts a pipe server that waits for a client in the background, and StartProcess
 * hands the pipe name to the child through an environment variable. Feature launch and close
 * messages are sent only while the process runs, the pipe is connected and the feature is valid,
 * and launched features are kept in a list. When the process exits or is stopped, CleanUp_ drops
 * the process and disposes the pipe, and the next StartProcess creates a fresh server.
 */
using EagleClr;
using GuiClr.App.Interfaces;
using GuiClr.App.JsonProxy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading.Tasks;

namespace GuiClr.App.Prodigy
{
    [ExcludeFromCodeCoverage]
    public class ProdigyElectronLauncher : IProdigyElectronLauncher
    {
        public event EventHandler ProcessExited;

        /// <summary>
        /// False before the first start and after cleanup, since both leave the process reference
        /// null.
        /// </summary>
        public bool IsRunning => m_electronApplication != null && !m_electronApplication.HasExited;

        public int InstanceId { get; private set; }

        public ProdigyElectronLauncher(int instanceId, IPipeServer pipeServer = null)
        {
            InstanceId = instanceId;
            // The server is listening before any process exists, so its pipe name is ready when
            // StartProcess builds the environment.
            StartPipeServer_(pipeServer ?? new PipeServer());
        }

        public void StartProcess(string applicationPath)
        {
            // An empty path, a missing file or an already running process each make this call
            // return without starting anything; only the first two are logged.
            if(string.IsNullOrEmpty(applicationPath))
            {
                k_logger.Info("Prodigy Electron application path is not set.");
                return;
            }

            if(File.Exists(applicationPath) == false)
            {
                k_logger.Info("Prodigy Electron application path is invalid.");
                return;
            }

            if (IsRunning)
            {
                return;
            }

            var processStartInfo = new ProcessStartInfo
            {
                WindowStyle = ProcessWindowStyle.Maximized,
                FileName = applicationPath,
                Arguments = "",
                UseShellExecute = false,
                RedirectStandardOutput = false,
                RedirectStandardError = false
            };

            // After a stop or exit, CleanUp_ has nulled the server, so a restart builds and starts
            // a new one under a new random name.
            if (m_pipeServer == null)
            {
                StartPipeServer_(new PipeServer());
            }

            // ProcessStartInfo.Environment begins as a copy of this process's environment; the
            // pipe name is added under IPC_MAIN.
            processStartInfo.Environment.Add(k_environmentVariableName, m_pipeServer.PipeName);
            m_electronApplication = new Process();
            // Without EnableRaisingEvents the Exited event is not raised, so cleanup on exit would
            // never run.
            m_electronApplication.EnableRaisingEvents = true;
            m_electronApplication.Exited += OnElectronApplicationExited_;
            m_electronApplication.StartInfo = processStartInfo;
            m_electronApplication.Start();
        }

        public void StopProcess()
        {
            if (IsRunning)
            {
                try
                {
                    // Kill throws when the process has already exited or cannot be terminated;
                    // those types are logged and cleanup still runs, while any other exception
                    // type escapes before CleanUp_.
                    m_electronApplication?.Kill();
                }
                catch (InvalidOperationException ex)
                {
                    k_logger.Info($"Failed to stop Prodigy Electron Main Process. {ex.Message}");
                }
                catch (Exception ex) when ((ex is Win32Exception)
                                  || (ex is NotSupportedException))
                {
                    k_logger.Info($"Failed to stop Prodigy Electron Main Process. {ex.Message}");
                }
                // Disposes the pipe too; StartProcess creates a new one for a restarted process.
                CleanUp_();
            }
        }

        public async Task<bool> LaunchFeatureAsync(IProdigyFeature feature)
        {
            if(CanSendFeatureMessage_(feature) == false)
            {
                return false;
            }

            var jsonFeature = new JsonFeature(feature);
            var jsonSerializer = new JsonSerializerProxy();
            var dataJson = jsonSerializer.SerializeObject(jsonFeature);
            var ipcMessage = new JsonIpcMessageWrapper(IpcMessageType.launchFeature, dataJson);
            // SendMessage_ swallows send errors while the pipe stays connected, so true means the
            // send was attempted, and the feature is recorded either way. Launching the same
            // feature twice adds it twice.
            await SendMessage_(ipcMessage);
            m_features.Add(feature);

            return true;
        }

        public async Task<bool> CloseFeatureAsync(IProdigyFeature feature)
        {
            // Only features recorded by LaunchFeatureAsync can be closed. List.Remove drops one
            // entry, so a feature launched twice needs two closes.
            if (CanSendFeatureMessage_(feature) == false || m_features.Contains(feature) == false)
            {
                return false;
            }

            var jsonCloseFeature = new JsonCloseFeature(feature.Name);
            var jsonSerializer = new JsonSerializerProxy();
            var dataJson = jsonSerializer.SerializeObject(jsonCloseFeature);
            var ipcMessage = new JsonIpcMessageWrapper(IpcMessageType.closeFeature, dataJson);
            await SendMessage_(ipcMessage);
            m_features.Remove(feature);

            return true;
        }

        public async Task SendAuthenticationInfoAsync(ITqAuthenticationInfo authenticationInfo)
        {
            string dataJson = GenerateAuthenticationInfoJson_(authenticationInfo);
            var ipcMessage = new JsonIpcMessageWrapper(IpcMessageType.oauthToken, dataJson);
            await SendMessage_(ipcMessage);
        }

        private void StartPipeServer_(IPipeServer pipeServer)
        {
            m_pipeServer = pipeServer;
            m_pipeServer.OnConnect += OnConnectedToPipeServer_;
            // Not awaited; the server waits for the client in the background while the caller
            // returns.
            m_pipeServer.StartAsync();
        }

        private void OnConnectedToPipeServer_(object sender, EventArgs e)
        {
        }

        private void OnElectronApplicationExited_(object sender, EventArgs e)
        {
            ProcessExited?.Invoke(this, new EventArgs());
            // After exit the pipe is disposed and set to null, so later sends fail until the next start.
            CleanUp_();
        }

        /// <summary>
        /// Unhooks the event handlers before dropping references, so the old process and disposed
        /// pipe no longer call into this instance. A second call does nothing because each part
        /// checks for null.
        /// </summary>
        private void CleanUp_()
        {
            if (m_electronApplication != null)
            {
                m_electronApplication.Exited -= OnElectronApplicationExited_;
                m_electronApplication = null;
            }

            if (m_pipeServer != null)
            {
                m_pipeServer.OnConnect -= OnConnectedToPipeServer_;
                m_pipeServer.Dispose();
                m_pipeServer = null;
            }
        }

        private async Task SendMessage_(JsonIpcMessageWrapper message)
        {
            try
            {
                await m_pipeServer.SendMessageAsync(message);
            }
            catch (Exception ex)
            {
                k_logger.Error("Failed to send message" + ex.ToString());
                // Errors are rethrown only once the pipe has disconnected; while it is still
                // connected they are logged and the send counts as done.
                if (!m_pipeServer.IsConnected)
                {
                    k_logger.Error("Not connected, exiting");
                    throw;
                }
            }
        }

        private string GenerateAuthenticationInfoJson_(ITqAuthenticationInfo authenticationInfo)
        {
            var jsonAuthenticationInfo = new JsonAuthenticationInfo(authenticationInfo);
            var jsonSerializer = new JsonSerializerProxy();
            return jsonSerializer.SerializeObject(jsonAuthenticationInfo);
        }

        private bool CanSendFeatureMessage_(IProdigyFeature feature)
        {
            return IsRunning && (m_pipeServer?.IsConnected ?? false) && (feature?.IsValid() ?? false);
        }

        private const string k_environmentVariableName = "IPC_MAIN";
        private Process m_electronApplication;
        private IPipeServer m_pipeServer;

        private static readonly Logger k_logger = new Logger("GuiClr.App.Prodigy.ProdigyElectronLauncher");
        private List<IProdigyFeature> m_features = new List<IProdigyFeature>();
    }
}
