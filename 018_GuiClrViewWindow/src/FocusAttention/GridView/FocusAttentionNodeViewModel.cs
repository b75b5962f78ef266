/*
 * Backs one device's node in the Focus Attention diagram. The node holds the device's current
 * event, using an EmptyEvent when there is none, and a preview card that exists only while the
 * node is active. ShowPanelCommand pushes the current event to the single subscribed observer. A
 * catalog subscription keyed by the device's root updates IsOffline. Score and
 * LatestAttemptedEventTime are state that the spam filter reads and writes for this node. Dispose
 * must be called to undo the catalog subscription and tear down the card.
 */
#region Usings

using System;
using System.Windows;
using GuiClr.App;
using GuiClr.App.FocusAttention;
using GuiClr.Commands;
using GuiClr.ViewWindow.FocusAttention.Events;

#endregion

namespace GuiClr.ViewWindow.FocusAttention.GridView {
    public class FocusAttentionNodeViewModel : Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.NodeViewModelBase, IDetailsText, IObservable<IFocusAttentionEvent>,
                                               ISpamRecipient, GuiClr.Controls.IActiveChild {
        #region Fields --------------------------------------------------------------------------
        bool m_isOffline;
        IFocusAttentionCard m_panel;

        readonly DelegateCommand m_showPanelCommand;

        IFocusAttentionEventObserver m_observer;

        IFocusAttentionEvent m_eventDetail;

        IFocusAttentionImagePanelFactory m_imagePanelFactory;

        bool m_isShowingPreview;
        DelegateCommand m_showingPreviewCommand;

        bool m_isHighlighted;
        ISystemCatalog m_systemCatalog;

        #endregion Fields -----------------------------------------------------------------------

        #region Initialization ------------------------------------------------------------------

        public FocusAttentionNodeViewModel(DeviceGid device, ISystemCatalog catalog, string details,
                                           IFocusAttentionImagePanelFactory imagePanelFactory) {
            m_systemCatalog = catalog;
            m_imagePanelFactory = imagePanelFactory;
            Position = new Point();
            DeviceId = device;
            // The catalog name is appended after a separator; a null name concatenates as empty,
            // so details "Cam" and device name "Lobby" give "Cam⏵Lobby", and "Cam⏵" if no name is
            // found.
            Details = details + "⏵" + GetDeviceName_(device);
            m_showPanelCommand = new DelegateCommand(ShowPanel_, () => true);

            Score = 0.0;
            // Starting with an EmptyEvent lets ShowPanel_, SetActive and the panel always receive
            // an event object.
            m_eventDetail = new EmptyEvent(DeviceId);
            // The handler is registered under the root device id, so Dispose must unsubscribe with
            // the same key.
            m_systemCatalog.RootInfoChanged[DeviceId.ToRootDeviceGid] += RootInfoChanged_;
        }

        void RootInfoChanged_(IRootInfo rootInfo) {
            IsOffline = DeviceOps.IsRootInfoOffline(rootInfo);

            // Any change to the root's info clears the highlight, whether or not the offline state
            // changed.
            IsHighlighted = false;
        }

        #endregion Initialization ---------------------------------------------------------------

        #region Private functions ---------------------------------------------------------------

        void ShowPanel_() {
            // The event is re-stamped with this node's device before being sent, since DeviceId
            // has a public setter and may have changed.
            m_eventDetail.UpdateDevice(DeviceId);
            m_observer.OnNext(m_eventDetail);
        }

        public DelegateCommand ShowPanelCommand {
            get => m_showPanelCommand;
        }

        #endregion Private functions ------------------------------------------------------------

        #region Public interface ----------------------------------------------------------------

        public void EndEvent() {
            // The flag is cleared on the outgoing event, because IsActive reads and writes through
            // EventDetails, before AddEventToNode disposes it.
            IsActive = false;
            AddEventToNode(new EmptyEvent(DeviceId));
        }

        public void AddEventToNode(IFocusAttentionEvent newEvent) {
            // Ownership moves to this node: the previous event is disposed before being replaced,
            // and an open card is pointed at the new one so the preview follows it.
            EventDetails?.Dispose();
            EventDetails = newEvent;
            if (Panel != null) {
                Panel.EventDetails = EventDetails;
            }
        }

        #endregion Public interface -------------------------------------------------------------

        #region Properties ----------------------------------------------------------------------

        public bool IsHighlighted {
            get => m_isHighlighted;
            set {
                m_isHighlighted = value;
                OnPropertyChanged(nameof(IsHighlighted));
            }
        }

        public string Details { get; }

        public IFocusAttentionEvent EventDetails {
            get => m_eventDetail;
            private set {
                m_eventDetail = value;
                OnPropertyChanged(nameof(EventDetails));
            }
        }

        public bool IsActive {
            // Activity is not stored here; with no event it reads false, and setting it then only
            // raises the notification.
            get => EventDetails?.IsActive ?? false;
            set {
                if (EventDetails != null) {
                    EventDetails.IsActive = value;
                }

                OnPropertyChanged(nameof(IsActive));
            }
        }


        public bool IsOffline {
            get => m_isOffline;
            set {
                m_isOffline = value;
                OnPropertyChanged(nameof(IsOffline));
            }
        }

        public IFocusAttentionCard Panel {
            get => m_panel;
            private set {
                m_panel = value;
                OnPropertyChanged(nameof(Panel));
            }
        }

        public DeviceGid DeviceId { get; set; }

        #endregion Properties -------------------------------------------------------------------

        #region Event handling ------------------------------------------------------------------

        void Panel_ClosedByUser_(object sender, EventArgs e) {
            // When the user closes the card, the node drops it and resets to an empty event, so
            // the next SetActive builds a fresh card.
            m_panel.Closed -= Panel_ClosedByUser_;
            m_panel?.Dispose();
            Panel = null;
            EventDetails?.Dispose();
            EventDetails = new EmptyEvent(DeviceId);
        }

        #endregion Event handling ---------------------------------------------------------------

        #region IDisposable and co --------------------------------------------------------------

        string GetDeviceName_(DeviceGid device) {
            // An entity entry takes priority over a root entry; null is returned when neither
            // exists.
            IEntityInfo ei = m_systemCatalog.GetEntity(device);
            if (ei != null) {
                return ei.Name;
            }

            IRootInfo ri = m_systemCatalog.GetRoot(device);
            if (ri != null) {
                return ri.Name;
            }

            return null;
        }

        public new void Dispose() {
            m_systemCatalog.RootInfoChanged[DeviceId.ToRootDeviceGid] -= RootInfoChanged_;
            if (m_panel != null) {
                m_panel.Closed -= Panel_ClosedByUser_;
                m_panel.Close();
                m_panel.Dispose();
                m_panel = null;
            }

            EventDetails?.Dispose();
            m_observer = null;
            // Clearing Parent breaks the link to the owning group before base disposal.
            Parent = null;
            base.Dispose();
        }

        #endregion IDisposable and co -----------------------------------------------------------

        #region IObservable --------------------------------------------------------------------
        public IDisposable Subscribe(IObserver<IFocusAttentionEvent> observer) {
            // Only one observer is kept, and a later call replaces it; an observer that is not an
            // IFocusAttentionEventObserver leaves the field null.
            m_observer = observer as IFocusAttentionEventObserver;
            var subscribed = m_observer;
            // Disposing the subscription clears the field only if it still holds the observer
            // captured here, so disposing an old subscription does not drop a newer one.
            return new FocusAttentionSubscription(() => { if (m_observer == subscribed) m_observer = null; });
        }

        #endregion IObservable -----------------------------------------------------------------

        #region ISpamRecipient -------------------------------------------------------------
        public double Score { get; set; }
        public DateTime LatestAttemptedEventTime { get; set; }
        #endregion ISpamRecipient ----------------------------------------------------------

        #region IActiveChild -------------------------------------------------------------

        public FocusAttentionGroupViewModel Parent { get; internal set; }

        public void SetActive() {
            // The card is built only once per activation; repeated SetActive calls reuse it but
            // still record a Selected tracking entry each time.
            if (m_panel == null) {
                Panel = m_imagePanelFactory.CreatePreviewPanel(m_eventDetail);
                Panel.DeviceId = DeviceId;
                Panel.Closed += Panel_ClosedByUser_;
            }

            FocusAttentionViewModel.RecordFocusAttentionEvent(m_eventDetail, WpfBase.Enums.DataTrackingActions.Selected);
        }

        public void SetInactive() {
            // Unlike the user-close path, the current event is kept here, so reactivating shows
            // the same event.
            if (Panel != null) {
                Panel.Closed -= Panel_ClosedByUser_;
                Panel.Dispose();
                Panel = null;
            }
        }

        #endregion IActiveChild ----------------------------------------------------------


    }
}
