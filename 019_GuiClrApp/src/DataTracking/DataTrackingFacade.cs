/*
 * Turns application actions into tracking events and hands them to a reporting SDK proxy. Each
 * RecordEvent overload builds one event type with the tracking context's current data collection
 * ids, and most resolve an Invalid category from the active tab. CreateAndLogEntry_ then converts
 * the event through the entry factory and logs it on a thread-pool task. Nothing is logged unless
 * the application is Standalone and a proxy has been attached with AttachReportingSdkProxy; until
 * then calls return false. The constructor routes the static behaviour delegate to this instance,
 * and Dispose unhooks it and disposes the context and proxy.
 */
using GuiClr.Behaviours;
using GuiClr.App.DataTracking.Revulytics;
using GuiClr.App.Enums;
using GuiClr.WpfBase.Enums;
using RUISDK_5_6_0;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace GuiClr.App.DataTracking
{
    /// <summary>
    /// The DataTrackingFacade class
    /// </summary>
    public class DataTrackingFacade : IDataTrackingFacade, IDisposable
    {
        private IReportingSdkProxy m_reportingSdkProxy;
        private readonly IDataEntryFactory m_dataEntryFactory;

        private readonly IDataTrackingContext m_dataTrackingContext;

        private readonly GuiManager m_guiManager;

        public DataTrackingFacade(IDataEntryFactory dataEntryFactory, GuiManager guiManager, IDataTrackingContext dataTrackingContext)
        {
            m_dataEntryFactory = dataEntryFactory ?? throw new ArgumentNullException("dataEntryFactory");
            m_dataTrackingContext = dataTrackingContext ?? throw new ArgumentNullException("dataTrackingContext");
            m_guiManager = guiManager ?? GuiManager.Instance;

            // Assigning replaces any earlier handler, so behaviour-triggered events go to the most
            // recently constructed facade until Dispose sets the delegate back to null.
            DataTrackingEventDelegate.RecordDataTrackingBehaviourEvent = RecordUserEvent_;
        }

        public void AttachReportingSdkProxy(IReportingSdkProxy reportingSdkProxy)
        {
            m_reportingSdkProxy = reportingSdkProxy;
            // The proxy is also registered as a context observer, so it receives site count,
            // camera count, privilege and edition changes.
            m_dataTrackingContext.Attach(m_reportingSdkProxy);
        }

        public bool IsInitialized()
        {
            return m_reportingSdkProxy != null;
        }

        public void OptOut()
        {
            m_reportingSdkProxy?.OptOut();
        }
        
        public async Task<bool> RecordEvent(DataTrackingActions eventAction)
        {
            // No category is given, so the active tab's category is used when a tab is focused.
            var logEvent = new DataTrackingStandardEvent(ValidateEventCategory_(DataTrackingCategories.Invalid), eventAction, m_dataTrackingContext.ClusterDataCollectionIds);

            return await CreateAndLogEntry_(logEvent);
        }

        public async Task<bool> RecordEvent(DataTrackingActions eventAction, DataTrackingCategories eventCategory)
        {
            // The category is used as given; unlike the other overloads, Invalid is not replaced
            // by the active tab's category here.
            var logEvent = new DataTrackingStandardEvent(eventCategory, eventAction, m_dataTrackingContext.ClusterDataCollectionIds);

            return await CreateAndLogEntry_(logEvent);
        }

        public async Task<bool> RecordEvent(DataTrackingActions eventAction, Dictionary<string, string> optionalParams, DataTrackingCategories eventCategory = DataTrackingCategories.Invalid)
        {
            var logEvent = new DataTrackingCustomEvent(ValidateEventCategory_(eventCategory), eventAction, m_dataTrackingContext.ClusterDataCollectionIds, optionalParams);

            return await CreateAndLogEntry_(logEvent);
        }

        public async Task<bool> RecordEvent(DataTrackingActions eventAction, List<DataTrackingTags> tags, DataTrackingCategories eventCategory = DataTrackingCategories.Invalid)
        {
            IDataTrackingEvent logEvent = new DataTrackingTagsEvent(ValidateEventCategory_(eventCategory), eventAction, m_dataTrackingContext.ClusterDataCollectionIds, tags);

            return await CreateAndLogEntry_(logEvent);
        }

        public bool TryGetReachOutMessage(out string reachoutMessage)
        {
            if (IsInitialized())
            {
                // The location id and propensity returned by the proxy are discarded.
                return m_reportingSdkProxy.TryGetReachOutMessage(out reachoutMessage, out var locationId, out var propensity);
            }

            reachoutMessage = null;
            return false;
        }

        public void TrackException(Exception exception)
        {
            // The message, inner exception and stack trace are joined with newlines; a null inner
            // exception formats as an empty line.
            var stackTrace = string.Format("{0}\n{1}\n{2}",
                exception.Message,
                exception.InnerException,
                exception.StackTrace);

            var eventException = new RUIExceptionEvent(exception.Source, exception.TargetSite.Name, exception.Message, stackTrace);
            // Without an attached proxy the exception is dropped.
            m_reportingSdkProxy?.TrackException(eventException);
        }

        private async Task<bool> CreateAndLogEntry_(IDataTrackingEvent dataTrackingLog)
        {

            // Checked before any work, so a non-Standalone application returns false without
            // calling the factory.
            if (!ValidateApplicationType_())
            {
                return false;
            }

            return await Task.Run(() =>
            {
                var dataEntry = m_dataEntryFactory.Create(dataTrackingLog);

                if (dataEntry == null)
                {
                    return false;
                }

                // False when the factory yields no entry or no proxy is attached; otherwise the
                // proxy's own result.
                return m_reportingSdkProxy?.LogEntry(dataEntry) ?? false;
            });
        }

        private async Task<bool> RecordUserEvent_(DataTrackingActions userAction, string tags = null)
        {
            // Null or empty tags fall back to a standard event; otherwise the tags string travels
            // as a text event.
            if (string.IsNullOrEmpty(tags))
            {
                return await RecordEvent(userAction);
            }

            var logEvent = new DataTrackingTextEvent(ValidateEventCategory_(DataTrackingCategories.Invalid), 
                userAction, 
                m_dataTrackingContext.ClusterDataCollectionIds, 
                tags);

            return await CreateAndLogEntry_(logEvent);
        }

        private bool ValidateApplicationType_()
        {
            return m_guiManager.ApplicationType == ApplicationType.Standalone;
        }

        private DataTrackingCategories ValidateEventCategory_(DataTrackingCategories category)
        {
            var activeWindow = m_guiManager.ActiveWindow;
            var focusedTab = activeWindow?.TabPanels?.FirstOrDefault(tab => tab.Active);

            // Only Invalid is replaced, and only when the active window has an active tab; with no
            // window, no tabs or no active tab the result stays Invalid.
            if (category == DataTrackingCategories.Invalid && focusedTab != null)
            {
                category = focusedTab.Category;
            }

            return category;
        }

        public void Dispose()
        {
            m_dataTrackingContext?.Dispose();
            m_reportingSdkProxy?.Dispose();
            // Clearing the static delegate stops behaviours from calling into a disposed facade.
            DataTrackingEventDelegate.RecordDataTrackingBehaviourEvent = null;
        }
    }
}
