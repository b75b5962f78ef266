using GuiClr.App;
using GuiClr.App.FocusAttention;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;

namespace GuiClr.ViewWindow.FocusAttention
{
    public abstract class FocusAttentionEventBase : ProxyBase, IFocusAttentionEvent
    {
        /// <summary>
        /// New events start active.
        /// </summary>
        private bool m_isActive = true;
        private bool m_isInFocusedPanel;

        protected FocusAttentionEventBase(IFocusAttentionEventId id, DateTime eventTime, DeviceGid gid, uint priority, string details = null)
        {
            Id = id;
            EventTime = eventTime;
            Priority = priority;
            DeviceId = gid;
            Details = details;
        }

        public abstract bool CanBeSpam { get; }

        public DeviceGid DeviceId { get; protected set; }

        /// <summary>
        /// EndTime stays null while the event is open; cards then treat the current time as its
        /// end.
        /// </summary>
        public DateTime EventTime { get; set; }

        public DateTime? EndTime { get; set; }

        public string Details { get; protected set; }

        public IFocusAttentionEventId Id { get; }

        public bool IsActive
        {
            get { return m_isActive; }
            set { SetValue_(ref m_isActive, value, () => IsActive); }
        }

        /// <summary>
        /// Returns if this event is the focused event
        /// </summary>
        public bool IsInFocusedPanel
        {
            get { return m_isInFocusedPanel; }
            set { SetValue_(ref m_isInFocusedPanel, value, () => IsInFocusedPanel); }
        }

        public uint Priority { get; set; }

        public abstract IFocusAttentionEvent Clone();

        public abstract string GetEventName();

        /// <summary>
        /// This determines if we should show an event card.  This is true 
        /// if we meet the filter criteria.
        /// </summary>
        /// <param name="filter">The filter to use to validate.</param>
        /// <returns>True if the event should be shown.  False otherwise.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "filter is validated upstream by observer pattern")]
        public abstract bool ShouldShowEvent(IFocusAttentionFilter filter);

        /// <summary>
        /// This is public so cards can move an event to another device; it raises the change so
        /// bindings refresh.
        /// </summary>
        public void UpdateDevice(DeviceGid deviceId)
        {
            DeviceId = deviceId;
            RaisePropertyChanged_(() => DeviceId);
        }

        /// <summary>
        /// This is a no-op by default. Subclasses holding resources override it, and cards call it
        /// when they are disposed.
        /// </summary>
        public virtual void Dispose()
        {
        }
    }
}
