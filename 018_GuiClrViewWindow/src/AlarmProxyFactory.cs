using GuiClr.App;
using GuiClr.Bookmarks;

namespace GuiClr.ViewWindow
{
    /// <summary>
    /// Creator for "alarm view window data proxy" instances.
    /// The actual view window creation is being abstracted in this way in order to enable view window unit testing.
    /// </summary>
    public class AlarmProxyFactory
    {
        //==============================================================================================================
        // Create
        public AlarmProxy Create(IAlarmInfo alarmInfo)
        {
            // Face match events get the richer proxy with watch list and activation time support;
            // all other events fall through.
            if (alarmInfo.Event is IEventDeviceFaceMatchStart)
                return new FaceMatchAlarmProxy(new AlarmAcknowledgeFactory(), alarmInfo, GuiManager.Instance.AlarmManager, GuiManager.Instance.FaceWatchListManager,
                                                new BookmarkService(), GuiManager.Instance.ClientSettingsManager, GuiManager.Instance.ExportManager, new FaceMatchActivationTimeDisplayFactory(),
                                                GuiManager.Instance, GuiManager.Instance.PermissionsManager, new StreamGroupVC(StreamMode.POPUP_ALARM), GuiManager.Instance.SystemCatalog);

            // Every proxy gets its own stream group in popup alarm mode, so alarm popups never
            // share streams.
            return new AlarmProxy(new AlarmAcknowledgeFactory(), alarmInfo, GuiManager.Instance.AlarmManager, new BookmarkService(), GuiManager.Instance.ClientSettingsManager,
                                    GuiManager.Instance.ExportManager, GuiManager.Instance, GuiManager.Instance.PermissionsManager, 
                                    new StreamGroupVC(StreamMode.POPUP_ALARM), GuiManager.Instance.SystemCatalog, false);
        }
    }
}
