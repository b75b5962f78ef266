using System.Threading.Tasks;
using GuiClr.App.Alerts;
using GuiClr.App;
using EagleClr;
using GuiClr.Controls;

namespace GuiClr.MapComponent.Tasks
{
	/// <summary>
	/// <see cref="GetBuildingsTask"/>
	/// </summary>
	public class GetBuildingsTask : MapQueueTask, Interfaces.IMapCompletionSourceTask<GetBuildingsResult>
	{

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public GetBuildingsTask(IMapsRpcClient mapsRpcClient, IRalvibexLogger ralvibexLogger, IDialogService dialogService, IDispatcherService dispatcherService, ClusterInfo clusterInfo) : base(ralvibexLogger, mapsRpcClient, dialogService, dispatcherService)
		{
			ClusterInfo = clusterInfo;
			ExecuteTaskCompletionSource = new TaskCompletionSource<GetBuildingsResult>();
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
		public TaskCompletionSource<GetBuildingsResult> ExecuteTaskCompletionSource { get; }

		/// <summary>
		/// Call <see cref="m_rpcClient.GetBuildings"/> and use <see cref="ExecuteTaskCompletionSource"/> to 
		/// notify upon success or failure of the wrapped command.
		/// </summary>
		public override async Task Execute()
		{
			if (!ClusterOps.IsClusterInfoValid(ClusterInfo))
			{
				// Cancelled instead of completed, so callers must handle a cancelled task as well
				// as an error result.
				ExecuteTaskCompletionSource.TrySetCanceled();
				m_logger.Error("ClusterInfo is invalid cannot execute GetBuildings task");
				return;
			}

			m_logger.Debug("Get Buildings request made to cluster");
			await m_rpcClient.GetBuildings((error, result) =>
			{
				// Result is set before the alert is queued, so callers resume regardless of
				// whether an alert follows.
				ExecuteTaskCompletionSource.TrySetResult(new GetBuildingsResult(error, result));

				// Only show an alert on failure
				if (error != Error.Success)
				{
					// Alerts are reported at cluster level since no building is named.
					DisplayTaskErrorToUser_(MapAlertType.GetBuildingsFailure, "", "", "", error);
				}

			}, ClusterInfo);
		}

		#endregion
	}

}
