/*
 * Shows cameras in a view panel. ShowDeviceInPanel loads the cameras for a device, wraps each as a
 * reference object, and then calls ShowClientRefObjectsInPanel on the dispatcher.
 * ShowClientRefObjectsInPanel picks a target window through GetWindowToShowCamera_. It reuses that
 * window's focused panel, or creates one and adds it with focus, and then adds the cameras while
 * skipping duplicates.
 */
using System;
using System.Linq;
using EagleClr;
using GuiClr.Controls;
using NetCs;

namespace GuiClr.App
{
    public class CameraInPanelHelper : ICameraInPanelHelper
    {
        //
        // ICameraInPanelHelper Support
        //
        public void ShowClientRefObjectsInPanel(ClientRefObjects camerasToShow, bool shouldShowInNewWindow)
        {
            if (camerasToShow == null)
            {
                return;
            }

            // The window always comes from GuiManager, so every path ends in the active window or
            // the one listed after it.
            var windowToShowCamera = GetWindowToShowCamera_(shouldShowInNewWindow);

            var panel = windowToShowCamera.FocusedViewPanel;
            // If the chosen window has no focused panel, a fresh panel is created and focused. If
            // creation returns null, nothing is shown.
            if (panel == null)
            {
                // Open new panel
                panel = GuiManager.Instance.CreateViewPanel();
                if (panel == null)
                {
                    return;
                }
            
                windowToShowCamera.AddPanelWithFocus(panel);
            }

            var newOptions = new AddPanelOptions { AddDuplicates = false };
            panel.AddChildren(camerasToShow, newOptions);
        }

        public void ShowDeviceInPanel(DeviceGid deviceGid, bool shouldShowInNewWindow)
        {
            if (deviceGid == null)
            {
                return;
            }

            ClientRefObjects parentList = new ClientRefObjects();
            // If any loaded entity has a null Id, the method logs and returns, so nothing is
            // shown, including cameras already collected.
            foreach (var entity in DeviceOps.LoadCamerasFromDeviceId_(deviceGid))
            {
                if (entity.Id == null)
                {
                    m_logger.Warning("entity with same rootId as given deviceGid: " + deviceGid + " has a null deviceGid.");
                    return;
                }
                var childDeviceGid = entity.Id;
                // A root-level child gid is tagged as a root device. Every other child gid is
                // tagged as a central device.
                var panelParams = new ClientObjectDeviceParams(childDeviceGid.IsRoot ? ClientObjectDeviceType_t.GID_DEVICE_TYPE_ROOT : ClientObjectDeviceType_t.GID_DEVICE_TYPE_CENTRAL);
                var cameraToShow = new ClientRefObject(childDeviceGid, panelParams);

                parentList.objects.Add(cameraToShow);
            }
            
            // Loading runs on the calling thread. Only the panel work is marshalled to the
            // dispatcher, and the closure captures the finished list.
            DispatcherService.ExecuteWithDispatcher(() =>
            {
                ShowClientRefObjectsInPanel(parentList, shouldShowInNewWindow);
            });
        }

        private IViewWindow GetWindowToShowCamera_(bool showInNewWindow)
        {
            // 1. Use existing active window
            if (!showInNewWindow)
            {
                return GuiManager.Instance.ActiveWindow;
            }

            // 2. Use window to the right
            IViewWindow windowToShowCamera = null;
            // Snapshot of the window list, so IndexOf and indexing see the same order.
            var viewWindows = GuiManager.Instance.ViewWindows.ToList();
            if (viewWindows.Count > 1)
            {
                int idx = viewWindows.IndexOf(GuiManager.Instance.ActiveWindow);
                // This test is true when a window exists after the active one. With 3 windows and
                // the active one at index 1, 3 <= 3 holds and index 2 is used. If the active
                // window is not in the list, IndexOf gives -1 and index 0 is chosen.
                if (idx + 2 <= viewWindows.Count)
                {
                    windowToShowCamera = viewWindows[idx + 1];
                }
            }

            // 3. On failure, use the active window
            if (windowToShowCamera == null)
            {
                windowToShowCamera = GuiManager.Instance.ActiveWindow;
            }

            return windowToShowCamera;
        }

        private readonly Logger m_logger = new Logger("GuiClr.App");
    }
}
