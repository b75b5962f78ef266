/*
 * Shared base for lists of event configurations. Derived classes override EventList as their
 * serialized member, backed by the protected m_eventList, and implement Clone by calling Clone_
 * with their own type. Equals compares the lists as unordered collections by sorting both sides by
 * Name, and ToString prints every event inside brackets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using ProtoBuf;

namespace GuiClr.ImagePanel
{
    public abstract class EventConfigListBase<TEventConfig> : ProxyBase, ICloneable
        where TEventConfig : EventConfigBase
    {
        #region Serialized properties

        public abstract List<TEventConfig> EventList 
        { 
            get; 
            set; 
        }

        #endregion // Serialized properties

        #region Constructors

        protected EventConfigListBase()
            : base()
        { }

        #endregion // Constructors

        #region ICloneable Members

        public abstract Object Clone();

        #endregion

        #region Public Methods

        public override Boolean Equals( Object obj )
        {
            // The same reference, such as a list compared with itself, is equal without reading
            // any events.
            if( this == obj )
                return true;

            // The as-cast yields null for null and for other types, so both return false. Example:
            // lists [B, A] and [A, B] both sort to [A, B] and compare equal event by event.
            var events = obj as EventConfigListBase<TEventConfig>;
            if( events == null )
                return false;

            // Need to check the underlying values
            if( m_eventList.Count != events.m_eventList.Count )
                return false;

            // sort by name to make sure order doesn't screw them up
            return m_eventList.OrderBy( eventConfig => eventConfig.Name )
                .SequenceEqual( events.m_eventList.OrderBy(eventConfig => eventConfig.Name), EventConfigBase.GetEqualityComparer() );
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode();
        }

        public override String ToString()
        {
            String eventsString = "[" + String.Join( ", ", m_eventList ) + "]";
            return eventsString;
        }

        #endregion // Public Methods

        #region Protected Members

        protected TClone Clone_<TClone>()
            where TClone : EventConfigListBase<TEventConfig>, new()
        {
            // TClone needs a parameterless constructor; every event is cloned and cast to
            // TEventConfig, so an event whose Clone returns another type becomes a null entry.
            var clone = new TClone();
            clone.EventList = EventList.Select(eventConfig => eventConfig.Clone() as TEventConfig).ToList();
            return clone;
        }

        /// <summary>
        /// Starts empty; the derived EventList getters and setters read and write this field.
        /// </summary>
        protected List<TEventConfig> m_eventList = new List<TEventConfig>();

        #endregion

    } // end class

} // end namespace
