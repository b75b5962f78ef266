/*
 * Bridges the embedded CefSharp page and the .NET side of the map. ReloadBrowser, ShowDevTools and
 * AttachBrowser control the browser. The Load methods return strings for the page, while the Save,
 * Remove and Handle methods accept data sent back from it. The Register methods receive JavaScript
 * callbacks that let .NET call into the page for drops, show-in-map requests and incoming events.
 * The proxy is also observable by map and seamless-upload observers, and it receives browser
 * loading events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CefSharp;
using CefSharp.Wpf;

namespace GuiClr.MapComponent.Interfaces
{
    /// <summary>
    /// Proxy class for Frontend <=> Backend communication in Map Controls.
    /// </summary>
    public interface IMapCommunicationProxy : IMapObservable, IBrowserEventObserver, IMapSeamlessObservable, IDisposable
    {
        void ReloadBrowser();
        void ShowDevTools();
        void AttachBrowser(IWpfWebBrowser browser);

        Task<bool> OnDrop(string dropData);
        Task<bool> OnShowInMap(string showInMapData);

        Task<string> LoadInitData();
        Task<string> LoadLevel(string buildingId, string levelId);
        Task<string> LoadSource(string buildingId, string levelId);
        Task<string> LoadObjects(string buildingId, string levelId);
        Task<string> LoadOutsideObjects();
        Task SaveObjects(List<object> objects);
        Task SaveFov(List<object> objects);
        /// <summary>
        /// IJavascriptCallback is CefSharp's handle to a page function that .NET can invoke later.
        /// </summary>
        void RegisterOnDropCallback(IJavascriptCallback javascriptCallback);
        void RegisterOnShowInMapCallback(IJavascriptCallback javascriptCallback);
        void RegisterOnEventReceivedCallback(IJavascriptCallback onEventReceivedCallback);
        Task RemoveObjects(List<object> objects);
        Task HandleObjectClick(string deviceId);
        Task HandleObjectDoubleClick(string deviceId);
        Task<bool> HandleBuildingDeletion(string buildingId);
        Task SeamlessUploadFmtFile(string base64Input);
    }
}
