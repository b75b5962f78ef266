/*
 * Protobuf-serializable list of EventConfig items; EventConfigListBase supplies comparison, the
 * string form and copying, and this class supplies the serialized list property and the concrete
 * type to clone into.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using ProtoBuf;

namespace GuiClr.ImagePanel
{
    [ProtoContract]
    public sealed class EventConfigList : EventConfigListBase<EventConfig>
    {
        #region Serialied Properties

        [ProtoMember( 1 )]
        public override List<EventConfig> EventList
        {
            get
            {
                return m_eventList;
            }
            set
            {
                SetValue_( ref m_eventList, value, () => EventList );
            }
        }

        #endregion // Serialied Properties

        #region Constructors

        public EventConfigList()
        {
        }

        #endregion // Constructors

        #region ICloneable Methods

        public override Object Clone()
        {
            // Creates a new EventConfigList holding a clone of every event, each of which also
            // carries its SensorId through EventConfig.Clone.
            return Clone_<EventConfigList>();
        }

        #endregion //ICloneable Methods
    }
}
