using System.Threading.Tasks;
using GuiClr.App.Alerts;
using GuiClr.App;
using EagleClr;
using GuiClr.Controls;

namespace GuiClr.MapComponent.Tasks
{
	/// <summary>
	/// <see cref="GetOutdoorDevicesTask"/>
	/// </summary>
	public class GetOutdoorDevicesTask : MapQueueTask, Interfaces.IMapCompletionSourceTask<GetOutdoorDevicesResult>
	{

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public GetOutdoorDevicesTask(IMapsRpcClient mapsRpcClient, IRalvibexLogger ralvibexLogger, IDialogService dialogService, IDispatcherService dispatcherService, ClusterInfo clusterInfo) : base(ralvibexLogger, mapsRpcClient, dialogService, dispatcherService)
		{
			ClusterInfo = clusterInfo;
			ExecuteTaskCompletionSource = new TaskCompletionSource<GetOutdoorDevicesResult>();
		}

		#endregion

		#region Public Properties/Executions

		/// <summary>
		/// <see cref="ClusterInfo"/>
		/// </summary>
		public ClusterInfo ClusterInfo { get; }

		/// <summary>
		/// <see cref="TaskCompletionSource<TResult>"/>
		/// </summary>
		public TaskCompletionSource<GetOutdoorDevicesResult> ExecuteTaskCompletionSource { get; }

		/// <summary>
		/// Call <see cref="m_rpcClient.GetOutdoorDevices"/> and use <see cref="ExecuteTaskCompletionSource"/> to 
		/// notify upon success or failure of the wrapped command.
		/// </summary>
		public override async Task Execute()
		{
			if (!ClusterOps.IsClusterInfoValid(ClusterInfo))
			{
				// Cancelled rather than completed, so awaiting callers must handle cancellation.
				ExecuteTaskCompletionSource.TrySetCanceled();
				m_logger.Error("ClusterInfo is invalid cannot execute GetBuildings task");
				return;
			}

			m_logger.Debug("Get Buildings request made to cluster");
			await m_rpcClient.GetOutdoorDevices((error, result) =>
			{
				// Completed with the error included; callers must check the error, not just
				// completion.
				ExecuteTaskCompletionSource.TrySetResult(new GetOutdoorDevicesResult(error, result));

				// Only show an alert on failure
				if (error != Error.Success)
				{
					// Failures alert as outdoor errors with no building, level or device name.
					DisplayTaskErrorToUser_(MapAlertType.GetOutdoorDevicesFailure, "", "", "", error);
				}

			}, ClusterInfo);
		}

		#endregion

	}
}
