/*
 * Hosts the map view in a tab and records usage analytics. The constructor binds MapView to the
 * view model, records an opened-map event with membership and window counts, and stores the time
 * the tab opened. Closing records a closed-map event with the view mode, the time open and a
 * summary of each cluster, then disposes. Close and Dispose call each other, and two flags keep
 * this from looping and from disposing twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GuiClr.App;
using GuiClr.App.Enums;
using GuiClr.App.Helpers;
using GuiClr.MapComponent.Interfaces;
using GuiClr.WpfBase.Enums;

namespace GuiClr.MapComponent
{
	public class MapTabPanel : TabPanel
	{
		/// <summary>
		/// Playback and zoom actions are passed to the base as null.
		/// </summary>
		public MapTabPanel(IMapViewModel mapViewModel, IDependencyAttachHelper dependencyAttachHelper, IDateTimeService dateTimeService) :
			base((IPlayback)null, (IZoomActions)null)
		{
			m_viewModel = mapViewModel;
			dependencyAttachHelper.Attach<MapView>(this, m_viewModel);
			Text = EagleClr.Localization.GetString("MapPanelMainText");

			RecordMapOpenedAnalyticsData_();
			m_dateTimeService = dateTimeService;
			m_timeOpened = m_dateTimeService.Now;
		}

		public override FrameworkElement ToolbarContent => null;

		public override void Close()
		{
			// The flag must be set before Dispose runs below, otherwise Dispose would call Close
			// again and recurse.
			m_wasTabClosed = true;

			RecordMapClosedAnalyticsData_();

			base.Close();
			Dispose();
		}

		private void RecordMapClosedAnalyticsData_()
		{
			TimeSpan timeOpened = m_dateTimeService.Subtract(m_timeOpened, m_dateTimeService.Now);

			var parameters = new Dictionary<string, string>
			{
				{DataTrackingTags.MapViewMode.ToString(), m_viewModel.IsSiteViewEnabled.ToString()},
				{DataTrackingTags.MapTimeOpened.ToString(), timeOpened.ToString()}
			};

			var clusterBuildingsMap = m_guiManager.MapFacade.GetClusterBuildingsMap;
			int clusterCount = 1;
			// Clusters are stored under keys S1, S2 and so on, in the map's key order.
			foreach (var clusterGid in clusterBuildingsMap.Keys)
			{
				// start cluster bucket
				var clusterInfoString = $"NumOutdoorDevices:{m_guiManager.MapFacade.GetOutdoorGeoLocatedEntitiesForCluster(clusterGid).Count()}" +
				                        $"\\NumBldgs:{clusterBuildingsMap[clusterGid].Count()} {{";
				// add all buildings and the number of devices. {numDevicesPerLevel1|numDevicesPerLevel2}
				if (clusterBuildingsMap.TryGetValue(clusterGid, out var buildings))
				{
					// The result joins each building's per-level entity counts with "|" and ends
					// each building with "}\". For example, 3 outdoor devices and two buildings
					// with levels of 4 and 5 entities and of 2 entities give
					// "NumOutdoorDevices:3\NumBldgs:2 {4|5}\{2}\".
					clusterInfoString += string.Join("{",
						buildings.Select(building =>
							string.Join("|",
								building.LevelInfos.Select(levelInfo => levelInfo.Level.Entities.Count())) + "}\\"));
					var parameterKey = "S" + clusterCount.ToString();
					parameters[parameterKey] = clusterInfoString;
					++clusterCount;
				}
			}

			m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.ClosedMap, parameters, DataTrackingCategories.Maps);
		}

		private void RecordMapOpenedAnalyticsData_()
		{
			var numMemberships = m_guiManager.SystemCatalog.GetAuthenticatedClusters(true).ToList().Count;
			var numOpenWindows = m_guiManager.ViewWindows.ToList().Count;

			var parameters = new Dictionary<string, string>()
			{
				{DataTrackingTags.MapTotalMemberships.ToString(), numMemberships.ToString()},
				{DataTrackingTags.MapNumAppWindows.ToString(), numOpenWindows.ToString()}
			};

			m_guiManager.DataTrackingFacade.RecordEvent(DataTrackingActions.OpenedMap, parameters, DataTrackingCategories.Maps);
		}

		/// <summary>
		/// Disposing an open tab goes through Close, which records the closed-map analytics and
		/// then calls back here with the flag set. m_isDisposed makes repeated calls do nothing.
		/// </summary>
		public override void Dispose()
		{
			if (m_wasTabClosed)
			{
				if (!m_isDisposed)
				{
					m_isDisposed = true;
					if (m_viewModel != null)
					{
						m_viewModel.Dispose();
						m_viewModel = null;
					}

					base.Dispose();
				}
			}
			else
				Close();

		}

		private IMapViewModel m_viewModel;
		private bool m_isDisposed;
		private bool m_wasTabClosed;
		private readonly IDateTimeService m_dateTimeService;
		private readonly DateTime m_timeOpened;
		/// <summary>
		/// Field initializers run before the constructor body, so this is already set when the
		/// constructor records the opened-map analytics.
		/// </summary>
		private GuiManager m_guiManager = GuiManager.Instance;
	}
}
