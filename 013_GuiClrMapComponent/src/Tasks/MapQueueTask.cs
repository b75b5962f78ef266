using System;
using System.Threading.Tasks;
using System.Windows.Threading;
using GuiClr.App;
using GuiClr.App.Alerts;
using GuiClr.Controls;
using EagleClr;

namespace GuiClr.MapComponent.Tasks
{

    /// <summary>
    /// Logic allowing special tasks to be associated with the <see cref="MapTaskQueue"/>.
    /// </summary>
    public abstract class MapQueueTask : Interfaces.IMapQueueTask
	{
		#region Protected Members

		/// <summary>
		/// Interact with local GuiClrMapComponent logging file.
		/// </summary>
		protected readonly IRalvibexLogger m_logger;

		/// <summary>
		/// Rpc Client to perform Maps Service functions.
		/// </summary>
		protected readonly IMapsRpcClient m_rpcClient;

		#endregion

		#region Private Members

		/// <summary>
		/// Interact with the UI for showing user the errors associated with a task.
		/// </summary>
		private readonly IDialogService m_dialogService;

        /// <summary>
        /// Handles UI dispatcher actions.
        /// </summary>
        private readonly IDispatcherService m_dispatcherService;

        #endregion

        /// <summary>
        /// Execute the task.
        /// </summary>
        public abstract Task Execute();

		/// <summary>
		/// Constructor.
		/// </summary>
		public MapQueueTask(IRalvibexLogger ralvibexLogger, IMapsRpcClient mapsRpcClient, IDialogService dialogService, IDispatcherService dispatcherService)
		{
			// All four services are required; a missing one fails at construction, not when an
			// error must be shown.
			m_logger = ralvibexLogger ?? throw new ArgumentNullException(nameof(ralvibexLogger));
			m_rpcClient = mapsRpcClient ?? throw new ArgumentNullException(nameof(mapsRpcClient));
			m_dialogService = dialogService ?? throw new ArgumentNullException(nameof(dialogService));
            m_dispatcherService = dispatcherService ?? throw new ArgumentNullException(nameof(dispatcherService));
        }

		/// <summary>
		/// Show task errors to user with alert.
		/// </summary>
		protected void DisplayTaskErrorToUser_(MapAlertType alertType, string buildingName, string levelName, string deviceName, Error error)
        {
            // Alerts are queued on the UI dispatcher because RPC callbacks may run on other
            // threads; the call returns before the alert is shown.
            m_dispatcherService.BeginInvoke(DispatcherPriority.Render, new Action(() =>
            {
                m_dialogService.ShowMapAlert(alertType, buildingName, levelName, deviceName, error);
            }));
        }
	}
}
