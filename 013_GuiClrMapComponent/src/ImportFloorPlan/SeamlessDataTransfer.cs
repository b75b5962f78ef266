/*
 * Uploads a floor plan from a base64 string in three steps: the geolocation extractor unpacks it,
 * the import helper turns the result into parsed map data with the FMT parser and a factory bound
 * to the target cluster's id, and the import helper then builds the buildings over the RPC and
 * HTTP clients. ClusterInfoToUpload must be set before SeamlessFloorPlanUpload is called, and
 * NotifyExitCreationMode clears it again. Failures of the caught exception types are logged and
 * shown as an error alert; success shows a success alert; both alerts are posted to the
 * dispatcher. An optional map data observer is handed on to building construction, and only one
 * can be attached until it is detached.
 */
using System;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.App.Alerts;
using GuiClr.Controls;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.ImportFloorPlan.Exceptions;
using GuiClr.MapComponent.Parser;
using GuiClr.MapComponent.Parser.Interfaces;

namespace GuiClr.MapComponent.ImportFloorPlan
{
   public class SeamlessDataTransfer : ISeamlessDataTransfer
   {
      private static readonly EagleClr.Logger k_logger = new EagleClr.Logger("MapComponent.SeamlessDataTransfer");

      private IDispatcherService m_dispatcherService;
      private IDialogService m_dialogService;
      private IMapDataObserver m_mapDataObserver;
      private IMapFmtParser m_fmtParser;
      private IMapExtractGeolocationFiles m_extractGeolocation;
      private IMapsRpcClient m_mapsRpcClient;
      private IImportHelper m_importHelper;
      private IMapHttpClient m_mapsHttpClient;

      public SeamlessDataTransfer(IDispatcherService dispatcherService, IDialogService dialogService, IMapFmtParser fmtParser, IMapExtractGeolocationFiles extractGeolocation, 
                                       IMapsRpcClient mapsRpcClient, IImportHelper importHelper, IMapHttpClient mapsHttpClient)
      {
         // All seven dependencies are checked before any is stored, so an instance never exists
         // with a missing dependency.
         if (dispatcherService == null)
         {
            throw new ArgumentNullException("Dispatcher Service not provided.");
         }
         if (dialogService == null)
         {
            throw new ArgumentNullException("Dialog Service not provided.");
         }
         if (fmtParser == null)
         {
            throw new ArgumentNullException("FMT Parser not provided.");
         }
         if (extractGeolocation == null)
         {
            throw new ArgumentNullException("Extract Geolocation Files not provided.");
         }
         if (mapsRpcClient == null)
         {
            throw new ArgumentNullException("RPC Client not provided.");
         }
         if (mapsHttpClient == null)
         {
            throw new ArgumentNullException("HTTP Client not provided.");
         }
         if (importHelper == null)
         {
            throw new ArgumentNullException("Import Helper not provided.");
         }

         m_dispatcherService = dispatcherService;
         m_dialogService = dialogService;
         m_fmtParser = fmtParser;
         m_extractGeolocation = extractGeolocation;
         m_mapsRpcClient = mapsRpcClient;
         m_mapsHttpClient = mapsHttpClient;
         m_importHelper = importHelper;

         // Starting with no target cluster makes an upload before one is set report an error
         // instead of running.
         ClusterInfoToUpload = null;
      }

      /// <summary>
      /// Target cluster for the next upload: its Id seeds the FmtFactory, and the whole value is
      /// passed to ConstructBuildings.
      /// </summary>
      public ClusterInfo ClusterInfoToUpload
      {
         get;
         set;
      }

      /// <summary>
      /// Holds the parsed data of the latest upload that got through processing; it stays set after
      /// the call returns, even when building construction then fails.
      /// </summary>
      private IMapData FmtFileContent
      {
         get;
         set;
      }

      /// <summary>
      /// Awaiting this waits for the whole decode, process and build sequence, but not for the
      /// alert, which is only posted to the dispatcher.
      /// </summary>
      public async Task SeamlessFloorPlanUpload(string base64Input)
      {
         await OnUpload_(base64Input);
      }

      public void NotifyExitCreationMode()
      {
         // Later uploads are refused with an error alert until a new target cluster is set.
         ClusterInfoToUpload = null;
      }

      public void Dispose()
      {
         // The observer is detached first, then the HTTP client is disposed; an upload started
         // afterwards would still pass that disposed client to ConstructBuildings.
         DetachMapDataObserver();
         m_mapsHttpClient.Dispose();
      }

      public void AttachMapDataObserver(IMapDataObserver observer)
      {
         // Only one observer at a time: a second attach throws until DetachMapDataObserver empties
         // the slot. Attaching null is accepted and leaves the slot empty.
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

      private async Task OnUpload_(string base64Input)
      {
         // With no target cluster, nothing is decoded and only an error alert is raised.
         if (ClusterInfoToUpload == null)
         {
            ReportError_("SeamlessDataTransfer was not given an input");
            return;
         }

         // convert string to list of floor-plan zip File
         IFmtFileData unpackedGeolocationData;

         try
         {
            // Only these three exception types end the upload with an error alert; any other
            // exception from extraction propagates to the caller.
            unpackedGeolocationData = m_extractGeolocation.ExtractFmtFromBase64(base64Input);
         }
         catch (ArgumentNullException error)
         {
            ReportError_(error.Message);
            return;
         }
         catch (FormatException error)
         {
            ReportError_(error.Message);
            return;
         }
         catch (System.IO.InvalidDataException error)
         {
            ReportError_(error.Message);
            return;
         }

         // The factory is bound to the cluster id, so the processed data belongs to this cluster.
         var fmtFactory = new FmtFactory(ClusterInfoToUpload.Id);

         // process floor-plan data to FMT File (for display and validation)
         try
         {
            // A ProcessFailureException stops the upload before anything is sent over the RPC or
            // HTTP clients.
            FmtFileContent = m_importHelper.ProcessFileData(unpackedGeolocationData, fmtFactory, m_fmtParser);
         }
         catch (ProcessFailureException error)
         {
            ReportError_(error.Message);
            return;
         }

         // begin upload process for the buildings
         try
         {
            // The observer is passed as it stands and may be null. The success alert is raised
            // only if ConstructBuildings completes without throwing.
            await m_importHelper.ConstructBuildings(ClusterInfoToUpload, FmtFileContent, m_mapsRpcClient, m_mapsHttpClient, m_mapDataObserver);
            ReportNotification_(MapAlertType.SeamlessUploadSuccess);
         }
         catch (ClusterAddBuildingException error)
         {
            // Other exception types from building construction are not caught here and propagate.
            ReportError_(error.Message);
            return;
         }
      }

      private void ReportError_(string message)
      {
         // The message goes only to the log; the alert itself receives empty text fields and the
         // Fail error code.
         k_logger.Error(message);
         ReportNotification_(MapAlertType.SeamlessUploadError, EagleClr.Error.Fail);
      }

      /// <summary>
      /// When no error is given, as for the success alert, default(EagleClr.Error) is sent.
      /// </summary>
      private void ReportNotification_(MapAlertType alertType, EagleClr.Error error = default(EagleClr.Error))
      {
         // BeginInvoke queues the alert at Render priority without waiting, so it can appear after
         // the upload method has already returned.
         m_dispatcherService.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, () =>
         {
            m_dialogService.ShowMapAlert(alertType, "", "", "", error);
         });
      }
   }
}
