/*
 * Protobuf-serializable list of AtomicEventConfig items; comparison, the string form and copying
 * come from EventConfigListBase, and this class supplies only the serialized list property and the
 * concrete type to clone into.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using ProtoBuf;

namespace GuiClr.ImagePanel
{
    [ProtoContract]
    public sealed class AtomicEventConfigList : EventConfigListBase<AtomicEventConfig>
    {
        #region Serialied Properties

        [ProtoMember( 1 )]
        public override List<AtomicEventConfig> EventList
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

        public AtomicEventConfigList()
        {
        }

        #endregion // Constructors

        #region ICloneable Methods

        public override Object Clone()
        {
            // Creates a new AtomicEventConfigList and fills it with a clone of every event, so the
            // copy shares no event objects with this list.
            return Clone_<AtomicEventConfigList>();
        }

        #endregion //ICloneable Methods
    }
}
