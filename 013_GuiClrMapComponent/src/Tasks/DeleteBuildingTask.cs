using System.Threading.Tasks;
using GuiClr.App.Alerts;
using GuiClr.App;
using EagleClr;
using GuiClr.Controls;

namespace GuiClr.MapComponent.Tasks
{
	/// <summary>
	/// <see cref="DeleteBuildingTask"/>
	/// </summary>
	public class DeleteBuildingTask : MapQueueTask, Interfaces.IMapCompletionSourceTask<Error>
	{
		private readonly string m_buildingName;

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public DeleteBuildingTask(IMapsRpcClient mapsRpcClientProxy, IRalvibexLogger ralvibexLogger, IDialogService dialogService, IDispatcherService dispatcherService, ClusterInfo clusterInfo,
			MapBuildingGid buildingGid, string buildingName) : base(ralvibexLogger, mapsRpcClientProxy, dialogService, dispatcherService)
		{
			ClusterInfo = clusterInfo;
			BuildingGid = buildingGid;
			ExecuteTaskCompletionSource = new TaskCompletionSource<Error>();
			m_buildingName = buildingName;
		}

		#endregion

		#region Public Properties/Methods

		/// <summary>
		/// ID of the building being deleted.
		/// </summary>
		public MapBuildingGid BuildingGid { get; }

		/// <summary>
		/// <see cref="ClusterInfo"/>
		/// </summary>
		public ClusterInfo ClusterInfo { get; }

		/// <summary>
		/// <see cref="TaskCompletionSource<TResult>"/>
		/// </summary>
		public TaskCompletionSource<Error> ExecuteTaskCompletionSource { get; }

		/// <summary>
		/// Call <see cref="MapsRpcClient.DeleteBuilding"/> and use <see cref="ExecuteTaskCompletionSource"/> to notify upon success or failure
		/// of the wrapped command.
		/// </summary>
		public override async Task Execute()
		{
			if (!ClusterOps.IsClusterInfoValid(ClusterInfo))
			{
				ExecuteTaskCompletionSource.TrySetCanceled();
				// Awaiters of the completion source see cancellation, not an error value, when the
				// cluster is invalid.
				m_logger.Error("ClusterInfo is invalid cannot execute DeleteBuilding task");
				return;
			}

			m_logger.Debug("Delete Building request made to cluster");
			await m_rpcClient.DeleteBuilding((errors) =>
			{
				// Find by associating errors Dict with IDomain corresponding key
				var error = Error.NotFound;
				// Errors are keyed by domain; only the entry for this cluster decides the result,
				// and a missing entry yields Error.NotFound (no answer for the site).
				if (errors.TryGetValue(ClusterInfo.Id, out var sendError))
				{
					error = sendError;
					ExecuteTaskCompletionSource.TrySetResult(sendError);
				}
				else
				{
					error = Error.NotFound;
					ExecuteTaskCompletionSource.TrySetResult(Error.NotFound);
				}

				// Only show alert on failure
				if (error != Error.Success && error != Error.BuildingBeingEditedByOther)
				{
					DisplayTaskErrorToUser_(MapAlertType.DeleteBuildingFailure, m_buildingName, "", "", error);
				}

			}, ClusterInfo.Id, BuildingGid);
		}

		#endregion

	}
}
