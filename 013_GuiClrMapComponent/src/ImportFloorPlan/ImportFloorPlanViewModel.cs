/*
 * Drives the floor-plan import dialog through two commands. Import picks a file, unzips it,
 * validates it and parses it into map data, and Upload sends that data to the cluster through the
 * import helper. Each stage replaces Status with a new status object, and the upload guard reads
 * it, so Upload is available only after a parse gave at least one building. Error paths clear
 * FmtFileContent and FileName together. Closing detaches the observer that the helper notifies and
 * sets a flag that makes an import still unzipping drop its result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Input;
using System.Net.Http;
using EagleClr;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.Commands;
using GuiClr.Controls;
using GuiClr.MapComponent.ImportFloorPlan.Exceptions;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.ImportFloorPlan.Status;
using GuiClr.MapComponent.Parser.Interfaces;
using GuiClr.WpfBase.Dialogs;


namespace GuiClr.MapComponent.ImportFloorPlan
{
    /// <summary>
    /// View model for the ImportFloorPlanView.
    /// </summary>
    public class ImportFloorPlanViewModel : ProxyBase, IMapDataObservable, IDisposable
    {
        /// <summary>
        /// Holds at most one observer at a time. It is handed to the import helper on upload and
        /// may be null.
        /// </summary>
        private IMapDataObserver  m_mapDataObserver;
        private IImportFloorPlanStatus m_status;


        public ImportFloorPlanViewModel(
            ClusterInfo clusterInfo,
            IOpenFileDialog openFileDialog,
            IMapFmtParser jsonParser,
            IMapExtractGeolocationFiles extractGeolocation,
            IFmtFactory fmtFactory,
            IMapsRpcClient mapsRpcClient,
            IDialogService dialogService,
            IMapHttpClient httpClient,
            IImportHelper importHelper)
        {
            // Starts empty, which keeps UploadCommand unavailable until a file parses.
            Status = new EmptyFloorPlanStatus();
            
            m_mapFactory = new MapFactory();

            ImportFileCommand = new AwaitableDelegateCommand(() => ImportFile_());
            // CanExecute needs a valid status and content with at least one building.
            // FmtFileContent is null after any error path.
            UploadCommand = new AwaitableDelegateCommand(
                OnUploadFile_,
                () => Status is ValidFileFmtStatus && FmtFileContent != null && FmtFileContent.Buildings.Any());
            CloseCommand = new Command(OnClose_);

            // Every dependency is required, and a missing one throws from the constructor.
            m_openFileDialog = openFileDialog ?? throw new ArgumentNullException("OpenFileDialog not provided");
            m_clusterInfo = clusterInfo ?? throw new ArgumentNullException("ClusterGid not provided");
            m_jsonParser = jsonParser ?? throw new ArgumentNullException("JsonParser not provided");
            m_extractGeolocation = extractGeolocation ?? throw new ArgumentNullException("Map extract geolocation not provided");
            m_rpcClient = mapsRpcClient ?? throw new ArgumentNullException("RPC Client not provided.");
            m_fmtFactory = fmtFactory ?? throw new ArgumentNullException("FmtFactory not provided.");
            m_dialogService = dialogService ?? throw new ArgumentNullException("DialogService not provided.");
            m_mapHttpClient = httpClient ?? throw new ArgumentNullException("MapHttpClient no provided");
            m_importHelper = importHelper ?? throw new ArgumentNullException("ImportHelper not provided");

        }
        
        /// <summary>
        /// Detaches the observer and disposes the HTTP client that was passed in, so no upload can
        /// use the client afterwards.
        /// </summary>
        public void Dispose()
        {
            DetachMapDataObserver();
            
            m_mapHttpClient.Dispose();
        }
        
        
        #region Public methods

        /// <summary>
        ///  Import file event
        /// </summary>
        public AwaitableDelegateCommand ImportFileCommand
        {
            get;
        }

        /// <summary>
        ///  Upload file event
        /// </summary>
        public AwaitableDelegateCommand UploadCommand
        {
            get;
        }

        /// <summary>
        /// Close event.
        /// </summary>
        public ICommand CloseCommand
        {
            get;
        }

        /// <summary>
        /// Status of import floor plan section
        /// </summary>
        public IImportFloorPlanStatus Status
        {
            get { return m_status;  }
            set { SetValue_(ref m_status, value, () => Status); }
        }

        /// <summary>
        /// Name of the selected file.
        /// </summary>
        public string FileName
        {
            get { return m_fileName; }
            set { SetValue_(ref m_fileName, value, () => FileName); }
        }

        /// <summary>
        /// Content of valid fmt file.
        /// </summary>
        public IMapData FmtFileContent { get; private set; }


        #endregion

        #region Private members

        /// <summary>
        /// Attaching while an observer is present throws NotSupportedException, so
        /// DetachMapDataObserver must run first. Null is accepted and leaves the slot empty.
        /// </summary>
        public void AttachMapDataObserver(IMapDataObserver observer)
        {
            if (m_mapDataObserver != null)
            {
                throw new NotSupportedException("Attempt to bind new Map Data Observer when observer is already present.");
            }
            m_mapDataObserver = observer;
        }

        public void DetachMapDataObserver()
        {
            m_mapDataObserver = null;
        }

        private async Task OnUploadFile_()
        {
            // Checks whether the site already has buildings with the file's FmtIds, so the user
            // can confirm an overwrite before anything is sent.
            var existMatch = await GuiManager.Instance.MapFacade.DoesSiteContainMatchingBuildingFmtIds(m_clusterInfo.Id, GetFileBuildingFmtIds_());

            if (existMatch)
            {
                var result = m_dialogService.ShowModalMessageBox(
                    Localization.GetString("ImportFmtxOverwriteMessage"),
                    Localization.GetString("ImportFmtxOverwriteHeader"),
                    DialogManager.Buttons.YesNo);

                // Answering No leaves Status unchanged and sends nothing.
                if (!result)
                {
                    return;
                }
            }

            try
            {
                // A failure reported as ClusterAddBuildingException becomes an error status, and
                // exceptions of other types are not caught here.
                await m_importHelper.ConstructBuildings(
                    m_clusterInfo, FmtFileContent, m_rpcClient, m_mapHttpClient, m_mapDataObserver);

                Status = new ImportSuccessfulFmtStatus();
            }
            catch (ClusterAddBuildingException e)
            {
                k_logger.Error(e.Message);
                Status = new ErrorFmtStatus();
            }
        }

        private IEnumerable<string> GetFileBuildingFmtIds_()
        {
            // This is lazy, so the FmtIds are read only when the facade enumerates them.
            return FmtFileContent.Buildings.Select(item => item.FmtId);
        }

        private async Task ImportFile_()
        {
            m_openFileDialog.Filter = EagleCs.FilterBuilder.Build(new[] { EagleCs.FileFilter.ImportFormat });
            m_openFileDialog.DefaultExt = "fmt";
            m_openFileDialog.CheckFileExists = true;

            // Cancelling resets Status to empty but keeps any earlier FileName and FmtFileContent.
            // The empty status still disables Upload.
            if (m_openFileDialog.ShowDialog() != DialogResult.OK)
            {
                Status = new EmptyFloorPlanStatus();
                return;
            }
            // Status is in progress from here, so the upload guard is false while extraction runs.
            Status = new InProgressFmtStatus();

            FileName = m_openFileDialog.SafeFileName;
            string fileName = m_openFileDialog.FileName;

            // An empty safe file name counts as a format error.
            if (string.IsNullOrEmpty(FileName))
            {
                AssignFmtErrorValues_();
                return;
            }

            ZipExtractor zipExtractor = new ZipExtractor();
            IFmtFileData fileData;
            try
            {
                // FileFormatException and InvalidOperationException map to the Sdt3x error status
                // and must be caught before the general Exception. Any other exception maps to the
                // format error status.
                fileData = await m_extractGeolocation.UnzipBuildingsandLevels(fileName, zipExtractor);
            }
            catch (FileFormatException e)
            {
                AssignSdt3xErrorValues_();
                k_logger.Error($"There was an issue with uzipping file {fileName}. {e.Message}");
                return;
            }
            catch (InvalidOperationException)
            {
                AssignSdt3xErrorValues_();
                k_logger.Error($"There was an issue with uzipping file {fileName}. SDT3X file has more than 1 .fmtx file inside.");
                return;
            }
            catch (Exception e)
            {
                AssignFmtErrorValues_();
                k_logger.Error($"There was an issue with uzipping file {fileName}. {e.Message}");
                return;
            }
            
            // If the dialog was closed while unzipping, the result is dropped and Status stays in
            // progress.
            if (m_wasDialogClosed)
            {
                return;
            }

            if (!fileData.IsValid)
            {
                AssignFmtErrorValues_();
                k_logger.Error($"There was an issue with uzipping file {fileName}. The content of the FMT file is not valid.");
                return;
            }

            try
            {
                // ProcessFileData throws ProcessFailureException for an unparseable result.
                // FmtFileContent is set before the valid status, so both are in place when the
                // status changes.
                IMapData proccessedData = m_importHelper.ProcessFileData(fileData, m_fmtFactory, m_jsonParser);
                this.FmtFileContent = proccessedData;
                Status = new ValidFileFmtStatus(proccessedData);
            }
            catch (ProcessFailureException)
            {
                AssignFmtErrorValues_();
                return;
            }
        }

        private void OnClose_()
        {
            // Only ImportFile_ reads this flag, and nothing resets it, so a closed view model
            // accepts no more import results.
            m_wasDialogClosed = true;
            DetachMapDataObserver();
        }
        /// <summary>
        /// Both error helpers clear the content and the name together and differ only in which
        /// error status they show.
        /// </summary>
        private void AssignFmtErrorValues_()
        {
            FmtFileContent = null;
            FileName = null;
            Status = new ErrorFmtStatus();
        }

        private void AssignSdt3xErrorValues_()
        {
            FmtFileContent = null;
            FileName = null;
            Status = new ErrorSdt3xFile();
        }

        private string m_fileName;

        private IMapFactory m_mapFactory;

        private IMapsRpcClient m_rpcClient;
        
        private bool m_wasDialogClosed;
        private readonly IOpenFileDialog m_openFileDialog;
        private readonly ClusterInfo m_clusterInfo;
        private readonly IMapFmtParser m_jsonParser;
        private readonly IMapExtractGeolocationFiles m_extractGeolocation;
        private readonly IFmtFactory m_fmtFactory;
        private readonly IMapHttpClient m_mapHttpClient;
        private readonly IDialogService m_dialogService;
        private readonly IImportHelper m_importHelper;
        private static readonly Logger k_logger = new Logger("MapComponent.ImportFmt");

        #endregion
       
    }
}
