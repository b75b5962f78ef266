/*
 * Builds the cards shown in the focus-attention view from events, choosing the card type by the
 * event's runtime type and by whether the card goes in the sidebar or the focused panel. Sidebar
 * requests test face alarms, alarms, face matches, plate matches, facets and object events in that
 * order. Any other event, and every focused-panel request, gets a face-match image panel or a
 * generic image panel. Cards from CreatePanel wrap a clone of the event, are attached and
 * subscribed to the shared observer, and have their active state set before being returned.
 * Preview panels also wrap a clone but are not attached to the observer. Dispose clears the
 * observer and GUI manager references, so CreatePanel must not run after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;
using GuiClr.ImagePanel;
using GuiClr.ImagePanel.FocusAttention;
using GuiClr.ImagePanel.Analytics;
using GuiClr.ViewWindow.FocusAttention.Events;

namespace GuiClr.ViewWindow.FocusAttention.GridView
{
    /// <summary>
    /// Focus Attention image panel factory.
    /// It is responsible for centrally creating and managing image panel creation in focus attention.
    /// </summary>
    public class FocusAttentionImagePanelFactory : IFocusAttentionImagePanelFactory, IDisposable
    {
        private readonly IFaceWatchListManager m_faceWatchListManager;
        private readonly IRoiImageRequestorFactory m_roiImageRequestorFactory;
        private IFocusAttentionEventObserver m_observer;
        private GuiManager m_guiManager;

        /// <summary>
        /// Initializes a new instance of the <see cref="FocusAttentionImagePanelFactory" /> class.
        /// </summary>
        /// <param name="faceWatchListManager">The face watch list manager.</param>
        /// <param name="observer">The focus and Attention event observer.</param>
        /// <param name="roiImageRequestorFactory">The roi image requestor factory</param>
        /// <exception cref="System.ArgumentNullException">faceWatchListManager</exception>
        public FocusAttentionImagePanelFactory(IFaceWatchListManager faceWatchListManager, IFocusAttentionEventObserver observer, IRoiImageRequestorFactory roiImageRequestorFactory, GuiManager guiManager = null)
        {
            // The watch-list manager and the ROI requestor factory are required, while the
            // observer is stored exactly as given.
            m_faceWatchListManager = faceWatchListManager ?? throw new ArgumentNullException(nameof(faceWatchListManager));
            m_observer = observer;
            m_roiImageRequestorFactory = roiImageRequestorFactory ?? throw new ArgumentNullException(nameof(roiImageRequestorFactory));
            // Without an injected manager, the shared GuiManager instance is used.
            m_guiManager = guiManager ?? GuiManager.Instance;
        }

        /// <summary>
        /// Creates an instance of focus attention card image panel based on the event type
        /// </summary>
        /// <param name="foaEvent">The focus and attention event.</param>
        /// <returns>The focus attention card image panel.</returns>
        public IFocusAttentionCard CreatePanel(IFocusAttentionEvent foaEvent, bool isActive, bool isSidebarCard)
        {
            IFocusAttentionCard imagePanel;

            // Face alarms are tested before general alarms, so a face alarm that is also an
            // AlarmEvent gets the face card and not the generic alarm panel.
            if (isSidebarCard && foaEvent is FaceAlarmEvent faceAlarmEvent)
            {
                imagePanel = new FocusAttentionFaceAlarmCard(faceAlarmEvent.Clone() as FaceAlarmEvent, m_faceWatchListManager, m_guiManager, m_roiImageRequestorFactory);
            }
            else if (isSidebarCard && foaEvent is AlarmEvent alarmEvent)
            {
                imagePanel = CreateAlarmImagePanel_(alarmEvent.Clone() as AlarmEvent);
            }
            else if (isSidebarCard && foaEvent is IFocusAttentionFaceMatchEvent faceMatchEvent)
            {
                imagePanel = new FocusAttentionFaceMatchCard(foaEvent.Clone() as IFocusAttentionFaceMatchEvent, m_faceWatchListManager, m_guiManager, m_roiImageRequestorFactory);
            }
            else if (isSidebarCard && foaEvent is IFocusAttentionLprMatchEvent lprMatchEvent)
            {
                imagePanel = new FocusAttentionLprMatchCard(foaEvent.Clone() as IFocusAttentionLprMatchEvent, m_guiManager, m_roiImageRequestorFactory);
            }
            else if (isSidebarCard && foaEvent is IFocusAttentionFacetEvent facetEvent)
            {
                imagePanel = new FocusAttentionFacetCard(foaEvent.Clone() as IFocusAttentionFacetEvent, m_guiManager, m_roiImageRequestorFactory);
            }
            else if (isSidebarCard && foaEvent is IFocusAttentionObjectEvent)
            {
                imagePanel = new FocusAttentionObjectImagePanel(foaEvent.Clone(), true);
            }
            else
            {
                // Placeholder EmptyEvent instances yield panels that cannot be clicked; every
                // other event yields a clickable panel.
                var isImagePanelClickable = !(foaEvent is EmptyEvent);

                var newInstance = foaEvent.Clone();
                // Only the clone is flagged, so the caller's event is left unchanged. The flag is
                // true when the card is built for the focused panel rather than the sidebar.
                newInstance.IsInFocusedPanel = !isSidebarCard;

                if (newInstance is IFocusAttentionFaceMatchEvent faceMatchEventInstance)
                {
                    imagePanel = new FocusAttentionFaceMatchImagePanel(faceMatchEventInstance, m_roiImageRequestorFactory, m_faceWatchListManager, false, isImagePanelClickable);
                }
                else
                {
                    imagePanel = new FocusAttentionImagePanel(newInstance, isImagePanelClickable);
                }

                // Only focused-panel analytic events get a highlight, which maps the event's
                // object id to yellow. For example, ObjectId 42 gives the map {42: Yellow}.
                if (!isSidebarCard && imagePanel is ImagePanel.ImagePanel panel && foaEvent is IFocusAttentionAnalyticEvent analyticEvent)
                {
                    var objectBoundingBoxColors = new Dictionary<uint, ClassifiedObjectBoundingBoxColor> {
                        [analyticEvent.ObjectId] = ClassifiedObjectBoundingBoxColor.Yellow
                    };

                    panel.SetHighlightedObjectIds(objectBoundingBoxColors);
                }
            }

            // This runs for every branch above, so each returned card is linked to the observer in
            // both directions and carries the requested active or inactive state.
            m_observer.AttachChild(imagePanel);
            imagePanel.Subscribe(m_observer);
            if (isActive)
            {
                imagePanel.SetActive();
            }
            else
            {
                imagePanel.SetInactive();
            }
            return imagePanel;
        }

        /// <summary>
        /// Creates an instance of focus attention card image panel based on the event type for preview mode.
        /// </summary>
        /// <param name="foaEvent">The focus and attention event.</param>
        /// <returns>The focus attention card image panel.</returns>
        public IFocusAttentionCard CreatePreviewPanel(IFocusAttentionEvent foaEvent)
        {
            // Cloning keeps the preview independent of the event shown elsewhere.
            var foaPreviewEvent = foaEvent.Clone();

            if (foaPreviewEvent is IFocusAttentionFaceMatchEvent faceMatchFoaEvent)
            {
                return new FocusAttentionFaceMatchImagePanel(faceMatchFoaEvent, m_roiImageRequestorFactory, m_faceWatchListManager, true);
            }

            return new FocusAttentionImagePanel(foaPreviewEvent, false);
        }

        /// <summary>
        /// Alarm panels are built clickable, and an alert decorator is added when the alarm
        /// qualifies.
        /// </summary>
        private FocusAttentionImagePanel CreateAlarmImagePanel_(AlarmEvent alarm)
        {
            var imagePanel = new FocusAttentionImagePanel(alarm, true);
            AddAlertDecoratorToImagePanel_(imagePanel, alarm);
            return imagePanel;
        }

        /// <summary>
        /// For a valid alarm, the panel is marked as having an alarm and its gid is set. An
        /// AlertPanel is added only if none is already attached, so repeated calls never stack
        /// decorators. For an invalid alarm, the new decorator is disposed because nothing else
        /// holds it.
        /// </summary>
        private bool AddAlertDecoratorToImagePanel_(FocusAttentionImagePanel imagePanel, AlarmEvent alarm)
        {
            var alertDecorator = new ArmedPanelAlertAlarm(alarm.AlarmInfo);

            if (IsAlertPanelValid(alertDecorator))
            {
                imagePanel.HasAlarm = true;
                imagePanel.AlarmGid = alarm.AlarmInfo.Id;

                if (!imagePanel.Decorators.OfType<AlertPanel>().Any())
                {
                    var alertPanel = new AlertPanel(alertDecorator, imagePanel, imagePanel.DeviceId);
                    imagePanel.Decorators.Add(alertPanel);
                }

                return true;
            }

            alertDecorator.Dispose();

            return false;
        }

        private bool IsAlertPanelValid(ArmedPanelAlertAlarm alarm)
        {
            // Validity depends only on AssociatedDevices being non-null, so an empty device
            // collection still counts as valid.
            return alarm.AssociatedDevices != null;
        }

        public void Dispose()
        {
            // Only the references are dropped here. Panels already handed out are not closed or
            // disposed by this method.
            m_observer = null;
            m_guiManager = null;
        }
    }
}
