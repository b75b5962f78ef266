using System;
using System.Collections.Generic;

using GuiClr.App;

namespace GuiClr.Search
{
	/// <summary>
	/// The search engine's view control as the search panels use it: starts a search, reports its
	/// results, state and errors, sorts and exports them. SearchVC (002 Owl/SearchVC.cs) implements it.
	/// </summary>
	public interface ISearchVC
	{
		event VoidHandler ResultsChanged;
		event BoolHandler Searching;
		event UuidIntHandler Error;
		event ExportErrorHandler ExportError;

		int IncreaseRef();
		void DecreaseRef();

		int ResultCount { get; }
		List<ISearchResult> GetResults(int startIndex, int count);

		void StartEventSearch(List<DeviceGid> devices, EventSearchType eventType, DateTime startTime, DateTime endTime);
		void StartLprSearch(List<DeviceGid> devices, string searchString, float confidence, DateTime startTime, DateTime endTime);
		void StartAlarmSearch(SortedSet<AlarmGid> alarms, DateTime startTime, DateTime endTime);
		void StartPosSearch(List<TextSourceGid> textSources, SearchString searchString, DateTime startTime, DateTime endTime);
		void StartPixelSearch(DeviceGid device, ImagePanel.FeatureVector featureVector, float threshold, TimeSpan joinThreshold, DateTime startTime, DateTime endTime);
		void StartDetectionBoxSearch(DeviceGid device, DateTime startTime, DateTime endTime, ImagePanel.AnalyticROI region, uint dwellTime, float certainty,
			DetectionClasses detectionClasses, DetectionSubclasses detectionSubclasses, bool joinResults, uint joinThreshold);
		void CancelSearch();
		void SetSort(SearchSort sort, bool isAscending);
		void ExportResults(string fileName);
	}
}
