/*
 * Connects the map page running in a CefSharp WPF browser with the host application. Each request
 * from the page is logged through the event logger and handed to the attached map observer, or to
 * the seamless observer for floor-plan uploads, and the observer's result is returned to the page.
 * In the other direction, the page registers JavaScript callbacks that OnDrop, OnShowInMap and
 * ShowEvent later call with data from the host. Only one observer of each kind can be attached at
 * a time. With no map observer, loaders return an empty string and other requests are only logged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CefSharp;
using CefSharp.Wpf;
using GuiClr.MapComponent.Interfaces;
using GuiClr.MapComponent.Events;
using GuiClr.MapComponent.Parser.Interfaces;

namespace GuiClr.MapComponent
{
	public class MapCommunicationProxy : IMapCommunicationProxy, IMapObservable, IBrowserEventObserver, IMapSeamlessObservable, IDisposable, IMapEventsReceiverProxy
	{
		/// <summary>
		/// Only the logger and serializer are null-checked, because every request writes to the
		/// logger and ShowEvent serializes its payload; the browser proxy is stored as given.
		/// </summary>
		public MapCommunicationProxy(ICefJsProxyBase cefJsProxyBase, IMapEventLogger eventLogger, IJsonSerializerProxy serializerProxy)
		{
			m_cefJsProxy = cefJsProxyBase;
			m_mapEventLogger = eventLogger ?? throw new ArgumentNullException("EventLogger not provided.");
			m_serializerProxy = serializerProxy ?? throw new ArgumentNullException("SerializerProxy not provided.");
		}

		public string BindableObjectName => "CefApi";

		public void AttachBrowser(IWpfWebBrowser browser)
		{
			m_cefJsProxy.AttachBrowser(browser);
		}

		public void ReloadBrowser()
		{
			m_cefJsProxy?.ReloadBrowser();
		}

		/// <summary>
		/// When no map observer is attached, the loading state is dropped rather than queued.
		/// </summary>
		public void NotifyLoadingStateChanged(bool isLoading)
		{
			if (m_mapObserver != null)
				m_mapObserver.IsLoading = isLoading;
		}

		public void ShowDevTools()
		{
			m_cefJsProxy?.ShowDevTools();
		}

		/// <summary>
		/// The result is fixed JSON and does not depend on whether an observer is attached.
		/// </summary>
		public string GetConfig()
		{
			m_mapEventLogger.ReceiveEvent("GetConfig", "");
			return "{\"embeddedCreationMode\":true}";
		}

		/// <summary>
		/// Like the other Load methods, this logs the incoming request, awaits the observer's query
		/// and then logs the result it returns. With no observer, both the logged and the returned
		/// result are an empty string.
		/// </summary>
		public async Task<string> LoadInitData()
		{
			m_mapEventLogger.ReceiveEvent("LoadInitDataRequest", "");
			string result = "";

			if (m_mapObserver != null)
				result = await m_mapObserver.QueryInitData();

			m_mapEventLogger.SendEvent("LoadInitData", result);

			return result;
		}

		public async Task<string> LoadLevel(string buildingId, string levelId)
		{
			m_mapEventLogger.ReceiveEvent("LoadLevelRequest", "BuildingID:" + buildingId + " LevelId:" + levelId);
			string result = "";

			if (m_mapObserver != null)
				result = await m_mapObserver.QueryLevelFloorplan(buildingId, levelId);

			m_mapEventLogger.SendEvent("LoadLevel", result);

			return result;
		}

		public async Task<string> LoadSource(string buildingId, string levelId)
		{
			m_mapEventLogger.ReceiveEvent("LoadSourceRequest", "BuildingID:" + buildingId + " LevelId:" + levelId);
			string result = "";

			if (m_mapObserver != null)
				result = await m_mapObserver.QuerySource(buildingId, levelId);

			m_mapEventLogger.SendEvent("LoadSource", result);

			return result;
		}

		public async Task<string> LoadObjects(string buildingId, string levelId)
		{
			m_mapEventLogger.ReceiveEvent("LoadObjectsRequest", "BuildingID:" + buildingId + " LevelId:" + levelId);
			string result = "";

			if (m_mapObserver != null)
				result = await m_mapObserver.QueryObjectsForBuildingAndLevel(buildingId, levelId);

			m_mapEventLogger.SendEvent("LoadObjects", result);

			return result;
		}

		public async Task<string> LoadOutsideObjects()
		{
			m_mapEventLogger.ReceiveEvent("LoadOutsideObjectsRequest", "");
			string result = "";

			if (m_mapObserver != null)
				result = await m_mapObserver.QueryObjectsNoLevel();

			m_mapEventLogger.SendEvent("LoadOutsideObjects", result);

			return result;
		}


		/// <summary>
		/// Marks the observer as saving before the save is awaited, so the flag is already set
		/// while the save runs; this method never sets the flag back to false.
		/// </summary>
		public async Task SaveObjects(List<object> objects)
		{
			m_mapEventLogger.ReceiveEvent("SaveObjects", objects);

			if (m_mapObserver != null)
			{
				m_mapObserver.IsSavingChanges = true;
				await m_mapObserver.SaveObjects(objects);
			}
		}

		public async Task SaveFov(List<object> objects)
		{
			m_mapEventLogger.ReceiveEvent("SaveFov", objects);

			if (m_mapObserver != null)
			{
				m_mapObserver.IsSavingChanges = true;
				await m_mapObserver.SaveFov(objects);
			}
		}

		/// <summary>
		/// Unlike the save methods, removal leaves IsSavingChanges untouched.
		/// </summary>
		public async Task RemoveObjects(List<object> objects)
		{
			m_mapEventLogger.ReceiveEvent("RemoveObjects", objects);

			if (m_mapObserver != null)
				await m_mapObserver.RemoveObjects(objects);
		}

		/// <summary>
		/// A new registration replaces the previous callback. Passing null makes OnDrop return
		/// false.
		/// </summary>
		public void RegisterOnDropCallback(IJavascriptCallback javascriptCallback)
		{
			m_registerOnDropCallback = javascriptCallback;
		}

		/// <summary>
		/// A boolean result from the page decides the outcome. Any other result falls back to the
		/// response's Success flag; for example, a page returning "ok" with Success true yields
		/// true. A missing or non-executable callback, or a null response, yields false.
		/// </summary>
		public async Task<bool> OnDrop(string dropData)
		{
			if (m_registerOnDropCallback == null || !m_registerOnDropCallback.CanExecute)
				return false;

			m_mapEventLogger.SendEvent("OnDrop", dropData);
			JavascriptResponse response = await m_registerOnDropCallback.ExecuteAsync(dropData);
			m_mapEventLogger.ReceiveEvent("OnDropResponse", $"Result: {response?.Result}");

			if (response == null) return false;
			if (response.Result is bool result) return result;
			return response.Success;
		}

		public void RegisterOnShowInMapCallback(IJavascriptCallback javascriptCallback)
		{
			m_registerOnShowInMapCallback = javascriptCallback;
		}

		/// <summary>
		/// Follows the same result rules as OnDrop, using the show-in-map callback instead.
		/// </summary>
		public async Task<bool> OnShowInMap(string showInMapData)
		{
			if (m_registerOnShowInMapCallback == null || !m_registerOnShowInMapCallback.CanExecute)
				return false;

			m_mapEventLogger.SendEvent("OnShowInMap", showInMapData);
			JavascriptResponse response = await m_registerOnShowInMapCallback.ExecuteAsync(showInMapData);
			m_mapEventLogger.ReceiveEvent("OnShowInMapResponse", $"Result: {response?.Result}");

			if (response == null) return false;
			if (response.Result is bool result) return result;
			return response.Success;
		}

	    public void RegisterOnEventReceivedCallback(IJavascriptCallback onEventReceivedCallback)
	    {
		    m_registerOnEventReceivedCallback = onEventReceivedCallback;
	    }

	    public async Task HandleObjectClick(string deviceId)
		{
			m_mapEventLogger.ReceiveEvent("HandleObjectClick", deviceId);

			if(m_mapObserver != null)
				await m_mapObserver.HandleObjectClick(deviceId);
		}

		public async Task HandleObjectDoubleClick(string deviceId)
		{
			m_mapEventLogger.ReceiveEvent("HandleObjectDoubleClick", deviceId);

			if (m_mapObserver != null)
				await m_mapObserver.HandleObjectDoubleClick(deviceId);
		}

		/// <summary>
		/// With no observer the call short-circuits to false, so RemoveBuilding is never invoked.
		/// </summary>
		public async Task<bool> HandleBuildingDeletion(string buildingId)
		{
			m_mapEventLogger.ReceiveEvent("HandleBuildingDeletion", buildingId);
			// the return value of this call is used to decide whether the building should be removed or reloaded
			return m_mapObserver != null && await m_mapObserver.RemoveBuilding(buildingId);
		}

		/// <summary>
		/// Only the event name is logged, not the base64 payload.
		/// </summary>
		public async Task SeamlessUploadFmtFile(string base64Input)
		{
			m_mapEventLogger.ReceiveEvent("SeamlessUploadFmt", "");

			if (m_seamlessObserver != null)
				await m_seamlessObserver.SeamlessFloorPlanUpload(base64Input);
		}

	    /// <summary>
	    /// Answers synchronously. It falls back to an empty sites list when there is no observer or
	    /// the observer returns null.
	    /// </summary>
	    public string LoadSites()
	    {
		    m_mapEventLogger.ReceiveEvent("LoadSitesRequest", "");
		    var result = m_mapObserver?.QueryClusterInfos() ?? "{\"sites\":[]}";
		    m_mapEventLogger.SendEvent("LoadSites", "Result: " + result);
		    return result;
		}

        /// <summary>
        /// Clearing the proxy afterwards turns later ReloadBrowser and ShowDevTools calls into
        /// no-ops.
        /// </summary>
        public void Dispose()
        {
            DetachMapObserver();
            DetachMapSeamlessObserver();
            m_cefJsProxy.Dispose();
            m_cefJsProxy = null;
        }

        /// <summary>
        /// Returns silently when no usable callback is registered, the event is null, or the map
        /// facade reports that the event's device is not located. The page's response is only
        /// logged.
        /// </summary>
        public async Task ShowEvent(IMapEvent mapEvent)
        {
            if (m_registerOnEventReceivedCallback == null || !m_registerOnEventReceivedCallback.CanExecute || mapEvent == null || !App.GuiManager.Instance.MapFacade.IsDeviceLocated(mapEvent.DeviceId))
                return;

            var payload = m_serializerProxy.SerializeObject(mapEvent.GetPayload());
            m_mapEventLogger.SendEvent("ShowEvent", payload);
            JavascriptResponse response = await m_registerOnEventReceivedCallback.ExecuteAsync(payload);
            m_mapEventLogger.ReceiveEvent("OnShowEventResponse", $"Result: {response?.Result}");
        }

	    /// <summary>
	    /// A second attach throws until DetachMapSeamlessObserver has cleared the current one.
	    /// </summary>
	    public void AttachMapSeamlessObserver(IMapSeamlessObserver observer)
	    {
		    if (m_seamlessObserver != null)
			    throw new NotSupportedException("Attempt to bind new Map Seamless Observer when observer is already present.");

		    m_seamlessObserver = observer;
	    }

	    public void DetachMapSeamlessObserver()
	    {
		    m_seamlessObserver = null;
	    }

		/// <summary>
		/// A second attach throws until DetachMapObserver has cleared the current one.
		/// </summary>
		public void AttachMapObserver(IMapObserver mapObserver)
		{
			if (m_mapObserver != null)
				throw new NotSupportedException("Attempt to bind new Map Observer when observer is already present.");

			m_mapObserver = mapObserver;
		}

		public void DetachMapObserver()
		{
			m_mapObserver = null;
		}

		private ICefJsProxyBase m_cefJsProxy;
		/// <summary>
		/// While null, requests are answered with empty or default results.
		/// </summary>
		private IMapObserver m_mapObserver;
		private IMapSeamlessObserver m_seamlessObserver;

		private IJavascriptCallback m_registerOnDropCallback;
		private IJavascriptCallback m_registerOnShowInMapCallback;
        private IJavascriptCallback m_registerOnEventReceivedCallback;
		
		private readonly IMapEventLogger m_mapEventLogger;
		private readonly IJsonSerializerProxy m_serializerProxy;
	}
}
