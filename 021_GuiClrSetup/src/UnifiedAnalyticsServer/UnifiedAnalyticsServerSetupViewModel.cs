/*
 * Drives a setup page that lists unified analytics features and load bars for one server, with
 * only Close available. The page owns the controller that supplies both collections. The
 * constructor subscribes to its feature list, OnSelectObject_ registers and opens it for the
 * selected ServerGid, and OnError_ closes the page when loading fails. OnClose_ unregisters,
 * unsubscribes and disposes it, while OnSetupAvailabilityChanged decides whether the page is
 * offered for a server at all.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using GuiClr.Client.SetupWindows;
using GuiClr.Controls;
using GuiClr.Res;
using GuiClr.Setup.UnifiedAnalyticsServer.Interfaces;
using GuiClr.App;
using EagleClr;
using GuiClr.WpfBase.Enums;

namespace GuiClr.Setup.UnifiedAnalyticsServer
{
    public class UnifiedAnalyticsServerSetupViewModel : SetupPage
    {
        private IUnifiedAnalyticsServerSetupController m_controller;
        private ServerGid m_serverId;
        private IDialogService m_dialogService;

        public UnifiedAnalyticsServerSetupViewModel()
            : this(new DialogService(), new UnifiedAnalyticsServerSetupController()) { }

        /// <summary>
        /// Null arguments are replaced with a new DialogService or
        /// UnifiedAnalyticsServerSetupController, so both fields are non-null after construction.
        /// </summary>
        public UnifiedAnalyticsServerSetupViewModel(IDialogService dialogService, IUnifiedAnalyticsServerSetupController controller = null)
        {
            SetupButtons = SetupButtonType.Close;

            CloseCommand.Available = true;

            // Make OK, Apply, & RestoreDefaults buttons disabled
            OkCommand.Available = false;
            CancelCommand.Available = false;
            ApplyCommand.Available = false;
            RestoreDefaultsCommand.Available = false;

            ApplyToDevicesCommand.Available = false;
            m_controller = controller ?? new UnifiedAnalyticsServerSetupController();
            m_dialogService = dialogService ?? new DialogService();

            // The handler is attached only if the controller already has a feature collection; a
            // collection assigned later is not observed, and OnClose_ detaches from whichever
            // collection is current then.
            if (m_controller.FeatureViewModels != null)
            {
                m_controller.FeatureViewModels.CollectionChanged += FeatureListChanged_;
            }
        }

        /// <summary>
        /// Both properties read through to the controller on every access, so the view binds to the
        /// controller's live collections.
        /// </summary>
        public ObservableCollection<IUnifiedAnalyticsFeatureViewModel> Features => m_controller?.FeatureViewModels;
        public ObservableCollection<IUnifiedAnalyticsLoadbarViewModel> LoadbarViewModels => m_controller?.LoadbarViewModels;

        /// <summary>
        /// Get the ISetupPage info. Associates SetupPage with a name that will appear in the left frame of the
        /// SetupWindow and with a Settings class that will initialize the settings section <see cref="SetupPageInfo{TSetupPage}  "/>
        /// </summary>
        public static ISetupPageInfo Info => new SetupPageInfo<UnifiedAnalyticsServerSetupViewModel>(Localization.GetString("ServerAnalyticsSetupText"), ResourceLoader.GetSvgSource("SvgIconsSetupAnalyticsEvents"), Localization.GetString("SetupCategoryServerAdvanced"), OnSetupAvailabilityChanged);

        /// <summary>
        /// Rejects at the first failing test: not a ServerGid, no ManageServerSettings on the
        /// server's cluster, server missing from the catalog, InternalService capability present,
        /// or SetupUnifiedAnalyticsServer capability absent.
        /// </summary>
        public static bool OnSetupAvailabilityChanged(ref SetupAvailabilityInfo info)
        {
            var serverGid = info.gid as ServerGid;
            if (serverGid == null)
                return false;

            // Requires Advanced configuration privilege
            var gm = GuiManager.Instance;
            if (!gm.PermissionsManager.IsAllowed(Privilege.ManageServerSettings, serverGid.ToClusterGid))
                return false;

            var server = gm.SystemCatalog.GetServer(serverGid);
            if (server == null)
                return false;

            // Only available if the server plugin is not running
            if (gm.HasServerCap(ServerCap.InternalService, server))
                return false;

            // Only available if the server has the unified analytics capability
            if (!gm.HasServerCap(ServerCap.SetupUnifiedAnalyticsServer, server))
                return false;

            return true;
        }

        private void FeatureListChanged_(object sender, NotifyCollectionChangedEventArgs e)
        {
            // On any change to the list, selects the feature with the lowest TabIndex. For
            // TabIndex values 2, 0, 1 the second item is selected; ties go to the earliest in
            // collection order, and an empty list selects nothing.
            var featureVM = m_controller.FeatureViewModels.OrderBy(item => item.TabIndex).FirstOrDefault();
            if (featureVM != null)
                featureVM.IsSelected = true;
        }

        protected override void OnSelectObject_()
        {
            // A selection that is not a server closes the page before the controller is registered
            // or opened.
            m_serverId = SelectedObject as ServerGid;
            if (m_serverId == null)
            {
                Close();
                return;
            }

            AddVC_(m_controller);

            // Open the controller for the selected server
            m_controller.Open(m_serverId, OnError_);

            GuiManager.Instance.DataTrackingFacade.RecordEvent(DataTrackingActions.OpenSetupUnifiedAnalyticsServer, App.Enums.DataTrackingCategories.Evs);
        }

        private void OnError_(object o, Error error)
        {
            // If the controller failed to load the data, close the page
            if (ErrorUtil.IsFailure(error))
            {
                // Only failures show this modal box and close the page; any other error value is
                // ignored.
                m_dialogService.ShowModalMessageBox(
                    Localization.GetString("SetupPageLoadingFailedText"),
                    Localization.GetString("MainWindowTitle"),
                    DialogManager.Buttons.Ok,
                    DialogManager.Icon.Error
                );

                Close();
            }
        }

        protected override void OnClose_()
        {
            // Teardown reverses OnSelectObject_ and the constructor: unregister the controller,
            // detach the list handler, then dispose the controller the page owns.
            RemoveVC_(m_controller);
            if (m_controller != null)
            {
                if (m_controller.FeatureViewModels != null)
                {
                    m_controller.FeatureViewModels.CollectionChanged -= FeatureListChanged_;
                }
                m_controller.Dispose();
            }
        }
    }
}
