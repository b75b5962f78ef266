/*
 * Base card for snapshot events that owns a Roi image requestor and loads its image only while the
 * card is in view. SetIsInView calls Load or Unload on each visibility transition, then tells
 * derived classes through OnIsInViewChanged_. When the shown event changes its time, device or
 * Roi, the requestor is replaced, and the new one is loaded only if the card is already in view.
 */
using GuiClr.App.FocusAttention;
using GuiClr.App.Search;

namespace GuiClr.ViewWindow.FocusAttention
{
    public abstract class FocusAttentionSnapshotCard: FocusAttentionCard, Controls.IIsInView
    {
        public FocusAttentionSnapshotCard(IFocusAttentionSnapshotEvent focusAttentionSnapshotEvent, App.IGuiManager guiManager, IRoiImageRequestorFactory roiImageRequestorFactory)
            : base(focusAttentionSnapshotEvent, guiManager)
        {
            // The factory is kept so that OnEventChanged_ can build a new requestor for a changed
            // event.
            m_roiImageRequestorFactory = roiImageRequestorFactory ?? throw new System.ArgumentNullException(nameof(roiImageRequestorFactory));

            RoiImageRequestor = roiImageRequestorFactory.Create(focusAttentionSnapshotEvent);
        }

        public IRoiImageRequestor RoiImageRequestor
        {
            get { return m_roiImageRequestor; }
            private set { SetValue_(ref m_roiImageRequestor, value, nameof(RoiImageRequestor)); }
        }

        public void SetIsInView(bool isInView)
        {
            // Only a real transition acts, so repeated calls with the same value never Load or
            // Unload twice. The field starts false, so a first SetIsInView(false) does nothing.
            bool isChange = isInView != m_isInView;
            m_isInView = isInView;

            if (isChange)
            {
                if (isInView)
                {
                    RoiImageRequestor?.Load();
                }
                else
                {
                    RoiImageRequestor?.Unload();
                }

                OnIsInViewChanged_(isInView);
            }
        }

        protected override void Dispose_(bool disposing)
        {
            // The m_disposed guard makes this run once. The requestor is disposed only when
            // disposing is true, but the reference is cleared in both cases.
            if (m_disposed == false)
            {
                if (disposing)
                {
                    RoiImageRequestor?.Dispose();
                }

                RoiImageRequestor = null;
                m_disposed = true;

                base.Dispose_(disposing);
            }
        }

        protected virtual void OnIsInViewChanged_(bool isInView)
        {
        }

        protected override void OnEventChanged_(IFocusAttentionEvent oldEvent)
        {
            // Acts only when both the old and the new event are snapshot events; any other pairing
            // keeps the current requestor.
            if (!(oldEvent is IFocusAttentionSnapshotEvent oldSnapshotEvent) ||
                !(EventDetails is IFocusAttentionSnapshotEvent newSnapshotEvent))
            {
                return;
            }

            if (oldSnapshotEvent.EventTime != newSnapshotEvent.EventTime ||
                oldSnapshotEvent.DeviceId  != newSnapshotEvent.DeviceId  ||
                oldSnapshotEvent.Roi       != newSnapshotEvent.Roi)
            {
                // The old requestor is unloaded before the swap. The new one follows the same
                // in-view rule as SetIsInView.
                RoiImageRequestor?.Unload();
                RoiImageRequestor = m_roiImageRequestorFactory.Create(newSnapshotEvent);

                if (m_isInView)
                {
                    RoiImageRequestor?.Load();
                }
            }
        }

        private readonly App.Search.IRoiImageRequestorFactory m_roiImageRequestorFactory;
        private bool      m_disposed  = false;
        private bool      m_isInView = false;
        private IRoiImageRequestor m_roiImageRequestor;
    }
}
