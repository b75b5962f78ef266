using System.Collections.Generic;
using System.Collections.ObjectModel;
using GuiClr.App;
using GuiClr.Controls;
using GuiClr.SystemTree;
using GuiClr.Client.ViewControls;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// The setup pages' apply-to-devices dialog (021 DirectorySetupPage.OnApplyToDevices_), shown
    /// through DialogManager as ApplyToAllCamerasDialogUI (Resources.xaml). It lists the other
    /// cameras of the source camera's site under their roots, all ticked; OK writes each given
    /// setting to every ticked camera, at the source's directory path with the source camera's id
    /// replaced by the target's, through a setup view on the target's server.
    /// </summary>
    public class ApplyToAllCamerasDialog : ProxyBase, IClosable
    {
        public ApplyToAllCamerasDialog(DeviceGid source, List<IotaParameterProxy> parameters)
        {
            m_source = source;
            m_parameters = parameters;

            ISystemCatalog catalog = GuiManager.Instance.SystemCatalog;
            foreach (IServerInfo server in catalog.GetServers(source.ToClusterGid))
            {
                foreach (IRootInfo root in catalog.GetRoots(server.Id))
                {
                    ApplyToDevicesTreeNode rootNode = null;
                    foreach (IEntityInfo entity in catalog.GetEntities(root.Id))
                    {
                        EntityInfoCamera camera = entity as EntityInfoCamera;
                        if (camera == null || camera.Id == source)
                        {
                            continue;
                        }
                        if (rootNode == null)
                        {
                            rootNode = new ApplyToDevicesTreeNode(root, NodeType.Invalid);
                            Roots.Add(rootNode);
                        }
                        ApplyToDevicesTreeNode cameraNode = new ApplyToDevicesTreeNode(camera, NodeType.Camera);
                        rootNode.Children.Add(cameraNode);
                        AvailableCameras.Add(cameraNode);
                    }
                }
            }

            OkCommand = new Command(OnOk_);
            CancelCommand = new Command(() => RequestClose?.Invoke(false));
        }

        /// <summary>The cameras the settings can be copied to.</summary>
        public IList<ApplyToDevicesTreeNode> AvailableCameras { get; } = new List<ApplyToDevicesTreeNode>();

        /// <summary>The roots holding those cameras, each with its cameras as children.</summary>
        public ObservableCollection<ApplyToDevicesTreeNode> Roots { get; } = new ObservableCollection<ApplyToDevicesTreeNode>();

        public Command OkCommand { get; private set; }

        public Command CancelCommand { get; private set; }

        public event BoolHandler RequestClose;

        public void Closed()
        {
            foreach (DirectorySetupVC vc in m_views)
            {
                vc.Dispose();
            }
            m_views.Clear();
        }

        /// <summary>
        /// The entries to write to one camera: each setting's path with the source camera's id
        /// replaced by the target's, and its value (and private value) as the proxy holds them.
        /// </summary>
        public static List<DirectoryEntry> EntriesFor(string sourceId, string targetId, IEnumerable<IotaParameterProxy> parameters)
        {
            List<DirectoryEntry> entries = new List<DirectoryEntry>();
            foreach (IotaParameterProxy parameter in parameters)
            {
                DirectoryEntry entry = new DirectoryEntry();
                entry.Path = parameter.Path.Replace(sourceId, targetId);
                entry.Attributes.Add(parameter.Private ? "privateVal" : "val", parameter.Value);
                if (!parameter.Private && parameter.PrivateValue != null)
                {
                    entry.Attributes.Add("privateVal", parameter.PrivateValue);
                }
                entries.Add(entry);
            }
            return entries;
        }

        private void OnOk_()
        {
            foreach (ApplyToDevicesTreeNode node in AvailableCameras)
            {
                if (!node.IsChecked)
                {
                    continue;
                }
                List<DirectoryEntry> entries = EntriesFor(m_source.DeviceIdString, node.Gid.DeviceIdString, m_parameters);
                List<string> paths = entries.ConvertAll(e => e.Path);
                DirectorySetupVC vc = new DirectorySetupVC(node.Gid.ToServerGid);
                m_views.Add(vc);
                vc.Open(ViewType.SingleView, paths);
                vc.Request(true, entries, null, null, null);
            }
            RequestClose?.Invoke(true);
        }

        private readonly DeviceGid m_source;
        private readonly List<IotaParameterProxy> m_parameters;
        private readonly List<DirectorySetupVC> m_views = new List<DirectorySetupVC>();
    }
}
