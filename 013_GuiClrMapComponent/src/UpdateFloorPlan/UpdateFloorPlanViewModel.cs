using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using GuiClr.App;
using GuiClr.Commands;
using GuiClr.Configs;
using GuiClr.MapComponent.Interfaces;
using EagleClr;

namespace GuiClr.MapComponent.UpdateFloorPlan
{

	/// <summary>
	/// See <seealso cref="UpdateFloorPlanViewModel"/>
	/// </summary>
	public class UpdateFloorPlanViewModel : ProxyBase, IUpdateFloorPlanViewModel
	{
        #region Constants

        // Logger instance used for debugging
        private readonly Logger m_logger = new Logger("GuiClr.MapComponent.UpdateFloorPlan");

        #endregion

        #region Members

        private readonly IOutdatedResetViewModel m_outdatedResetViewModel;
		/// <summary>
		/// Read once at construction, so changing the setting affects only dialogs created
		/// afterwards.
		/// </summary>
		private readonly bool m_alwaysShowOutdatedDialog;
		private IDialogService m_dialogService;
		private bool m_isUpdateSelected;
		private bool m_isClearSelected;
        private IMapViewModel m_mapViewModel;

		private Action m_assignClusterForSeamlessCb;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public UpdateFloorPlanViewModel(IDialogService dialogService, IMapViewModel mapViewModel, IOutdatedResetViewModel resetMapViewModel, ClusterInfo clusterInfo, Action assignSeamlessClusterInfoCb)
		{
			m_mapViewModel = mapViewModel ?? throw new ArgumentNullException("MapViewModel was not provided");

			m_outdatedResetViewModel = resetMapViewModel ?? throw new ArgumentNullException("ResetMapViewModel was not provided");

			m_dialogService = dialogService ?? throw new ArgumentNullException("DialogService was not provided");

			m_alwaysShowOutdatedDialog = GuiManager.Instance.ConfigItemManager.GetBoolConfigItem(ConfigItemNames.ShowMapOutdatedDialog);

			// Update is the default choice; exactly one of the two flags is expected to be set by
			// the radio buttons.
			m_isUpdateSelected = true;
			m_isClearSelected = false;

			OutdatedBuildings = new List<IBuilding>();

			// Checked before building the command, which captures the cluster for later
			// confirmation.
			if (clusterInfo == null)
				throw new ArgumentNullException("ClusterInfo was not provided");

			ConfirmationCommand = new Command(() => UpdateDialogConfirmation_(clusterInfo));

			m_assignClusterForSeamlessCb = assignSeamlessClusterInfoCb ?? throw new ArgumentNullException("Callback for assigning clusterInfo was not provided");
		}

		#endregion

		#region Public Properties/Methods

		/// <summary>
		/// <see cref="ICommand"/> to perform an action when the dialog confirmation button is clicked.
		/// </summary>
		public ICommand ConfirmationCommand { get; }

		/// <summary>
		/// Whether or not the update floor plan option was selected in the dialog.
		/// </summary>
		public bool IsUpdateSelected
		{
			get => m_isUpdateSelected;
			set => SetValue_(ref m_isUpdateSelected, value, new[] { nameof(IsUpdateSelected) });
		}

		/// <summary>
		/// Whether or not the clear floor plan option was selected in the dialog.
		/// </summary>
		public bool IsClearSelected
		{
			get => m_isClearSelected;
			set => SetValue_(ref m_isClearSelected, value, new[] { nameof(IsClearSelected) });
		}

		/// <summary>
		/// List of <see cref="IBuilding"/>s with outdated floor plans.
		/// </summary>
		public List<IBuilding> OutdatedBuildings { get; }

		/// <summary>
		/// Statically check for valid levels in the <see cref="buildingsInCluster"/> to determine whether or not to show the dialog.
		/// </summary>
		/// <param name="buildingsInCluster">List of <see cref="IBuilding"/> in </param>
		/// <param name="clusterGid">Cluster ID</param>
		public void CheckOutdated(List<IBuilding> buildingsInCluster, ClusterGid clusterGid)
		{
			// If outdated buildings were found, or the option to always show the dialog is enabled
			var buildingsAreOutdated = SetOutdatedBuildings_(buildingsInCluster);
			// With the setting enabled the dialog shows even when every building has valid bounds,
			// and then OutdatedBuildings may be empty.
			if (buildingsAreOutdated || m_alwaysShowOutdatedDialog)
			{
				// Show update floor plan dialog
				m_dialogService.ShowModalWithStyle(this, "WindowStyleWithoutMargin");
			}
			else
			{
				// Start creating map immediately if no edits need to be replaced
				m_mapViewModel?.EnterMapCreationForCluster(clusterGid);

				// Assign cluster to cluster editor for further edits
				m_assignClusterForSeamlessCb.Invoke();
			}
		}

        #endregion

        #region IDisposable

        /// <summary>
        /// <see cref="IDisposable"/>
        /// </summary>
        public void Dispose()
		{
			m_mapViewModel = null;
			m_assignClusterForSeamlessCb = null;
            // The reset view model was supplied by the caller but is disposed here, so it must not
            // be reused after this.
            m_outdatedResetViewModel?.Dispose();
        }

		#endregion

		#region Private Helpers

		/// <summary>
		/// Statically check for valid levels in the <see cref="buildingsInCluster"/> to determine if any of them have no level boundaries.
		/// </summary>
		/// <param name="buildingsInCluster">List of <see cref="IBuilding"/> in </param>
		/// <returns></returns>
		private bool SetOutdatedBuildings_(List<IBuilding> buildingsInCluster)
		{
			var outdatedBuildingsExist = false;

			// Buildings are appended without clearing, so calling CheckOutdated twice lists the
			// same building twice.
			foreach (var building in buildingsInCluster)
			{
				// Check for any outdated levels in each building
				var invalidLevelInfos = building.LevelInfos.Where(LevelInfo => IsLevelOutdated_(LevelInfo.Level));
				// One level with unset bounds is enough to mark the whole building outdated.
				if (invalidLevelInfos.Any())
				{
					outdatedBuildingsExist = true;

					OutdatedBuildings.Add(building);
				}
			}

			return outdatedBuildingsExist;
		}

		/// <summary>
		/// Check whether or not the boundaries on the level are valid / exist.
		/// </summary>
		/// <param name="level">Level with boundaries to check</param>
		/// <returns></returns>
		private bool IsLevelOutdated_(ILevel level)
		{
			// Outdated means all four corners are exactly zero; a level with any non-zero corner
			// counts as valid.
			return level.Bounds.NorthEastLat == 0 &&
				   level.Bounds.NorthEastLon == 0 &&
				   level.Bounds.SouthWestLat == 0 &&
				   level.Bounds.SouthWestLon == 0;
		}

		/// <summary>
		/// Perform a map update on confirmation of the floor plan update dialog if the radio button was selected.
		/// </summary>
		private void UpdateDialogConfirmation_(ClusterInfo clusterInfo)
		{
			// Update takes precedence if both flags are set; if neither is set confirming does
			// nothing.
			if (IsUpdateSelected)
			{
				// With no map facade both steps are skipped silently.
				var mapFacade = GuiManager.Instance.MapFacade;

				mapFacade?.EnterMapEditingForCluster(clusterInfo.Id);

				// Upload FMT file for cluster
				mapFacade?.UploadFmtFile(clusterInfo);
			}
			else if (IsClearSelected)
			{
				// Perform a map reset otherwise
				m_dialogService.ShowModalWithStyle(m_outdatedResetViewModel, "WindowStyleWithoutMargin");
			}
		}

		#endregion
	}

}
