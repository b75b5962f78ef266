using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GuiClr.App;
using GuiClr.App.Alerts;
using GuiClr.Controls;
using GuiClr.MapComponent.Interfaces;
using EagleClr;

namespace GuiClr.MapComponent.Tasks
{
	/// <summary>
	/// Task placing cameras on a level.
	/// </summary>
	public class AddCamerasToLevelTask : MapQueueTask, IMapCompletionSourceTask<IEnumerable<IGeoLocatedEntity>>
	{
        #region Members

		private readonly IGeoLocatedEntityObjectController m_geoLocatedEntityObjectController;

        // Camera locations
        private readonly string m_buildingName;
		private readonly string m_levelName;

        #endregion

        #region Public

        /// <summary>
        /// Constructor.
        /// </summary>
        public AddCamerasToLevelTask(IMapsRpcClient mapsRpcClient, IGeoLocatedEntityObjectController geoLocatedEntityObjectController,
			IRalvibexLogger ralvibexLogger, IDialogService dialogService, IDispatcherService dispatcherService,
			MapLevelGid levelGid, string levelName, string buildingName,
            List<IGeoLocatedEntity> geoLocatedEntities) : base(ralvibexLogger, mapsRpcClient, dialogService, dispatcherService)
		{
			m_geoLocatedEntityObjectController = geoLocatedEntityObjectController ?? throw new ArgumentNullException(nameof(geoLocatedEntityObjectController));

			TargetGid = levelGid;
			// A copy is taken, so later changes to the caller's list do not affect what is sent.
			GeoLocatedEntities = geoLocatedEntities?.ToList();

			// Receive camera location service response
			ExecuteTaskCompletionSource = new TaskCompletionSource<IEnumerable<IGeoLocatedEntity>>();
			m_levelName = levelName;
			m_buildingName = buildingName;
		}

		/// <summary>
		/// <see cref="TargetGid"/>
		/// </summary>
		public MapLevelGid TargetGid { get; }

		/// <summary>
		/// List of <see cref="IGeoLocatedEntity"/> entities in the service command to update.
		/// </summary>
		public List<IGeoLocatedEntity> GeoLocatedEntities { get; }

        /// <summary>
        /// Task to complete <see cref="ExecuteTaskCompletionSource"/>.
        /// Response containing camera locations that were added to the map command.
        /// </summary>
        public TaskCompletionSource<IEnumerable<IGeoLocatedEntity>> ExecuteTaskCompletionSource { get; }

        /// <summary>
		/// Execute the task command.
		/// </summary>
        public override async Task Execute()
        {
			// Starts as every requested entity; failures are removed below and the rest are added
			// to the map.
			var addedEntities = GeoLocatedEntities == null ? new List<IGeoLocatedEntity>() : new List<IGeoLocatedEntity>(GeoLocatedEntities);

            // A null level or entity list skips the request, alerts InvalidParam and returns an
            // empty result.
            if (GeoLocatedEntities != null && TargetGid != null)
			{
				m_logger.Debug("Set Cameras request made to server");
				await m_rpcClient.SetCameraLocations((errors) =>
				{
                    // Find by associating errors Dict with IDomain corresponding key
                    if (errors.TryGetValue(TargetGid.ToClusterGid, out var error) && error != Error.Success)
						{
							// A failure for the whole level drops all entities, though per-camera
							// results are still reported.
							DisplayTaskErrorToUser_(MapAlertType.SetCameraLocationFailure, m_buildingName, m_levelName, "", error);
							addedEntities.Clear();
						}

						// For each camera that had an error in response to camera locations, show the error to the user
						foreach (var cameraResult in errors.Where(result => result.Key is DeviceGid))
						{
							// An entry for a device not in the request gives a null entity; it
							// still alerts, with no device name.
							var entity = GeoLocatedEntities.Where(candidate => candidate.Gid == cameraResult.Key).FirstOrDefault();
							if (!cameraResult.Value.IsSuccess() || entity == null)
							{
								DisplayTaskErrorToUser_(MapAlertType.SetCameraLocationFailure, m_buildingName, m_levelName, entity?.Name, cameraResult.Value);
								// Removing a null or already-cleared entity leaves the list
								// unchanged.
								addedEntities.Remove(entity);
							}
						}
					}, TargetGid, GeoLocatedEntities);

			}
			else
			{
				m_logger.Error("Invalid parameters provided when trying to make request to set entity locations.");
				DisplayTaskErrorToUser_(MapAlertType.SetCameraLocationFailure, "", "", "", Error.InvalidArgument);
				addedEntities.Clear();
			}

            foreach (var entity in addedEntities)
            {
                // Only entities that survived both checks reach the map, and only after the RPC
                // call has been awaited.
                m_geoLocatedEntityObjectController?.AddOrUpdateGeoLocatedEntity(entity, false);
            }

            // Always completes with a list, possibly empty, never cancelled or faulted here.
            ExecuteTaskCompletionSource.TrySetResult(addedEntities);
        }

        #endregion
    }
}
