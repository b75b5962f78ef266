/*
 * Describes a beam between two integer sensor points, with an id, a name and a direction flag, as
 * a protobuf contract, and converts it to and from an AnalyticBeam. Setters pass changes through
 * SetValue_, and Clone copies the points deeply through SensorPoint.Clone. Equals compares all
 * five serialized values, while the hash covers only three of them. The AnalyticRegion property
 * maps Directional to the opposite IsBidirectional flag and converts coordinates between
 * SensorPoint and WPF Point.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

using ProtoBuf;

namespace GuiClr.ImagePanel
{
    [ProtoContract]
    public class Beam : ProxyBase, ICloneable
    {
        #region Serialized properties

        [ProtoMember(1)]
        public int Id
        {
            get { return m_id; }
            set { SetValue_( ref m_id, value, () => this.Id ); }
        }

        [ProtoMember(2)]
        public string Name
        {
            get { return m_name; }
            set{SetValue_( ref m_name, value, () => this.Name );}
        }

        [ProtoMember(3)]
        public SensorPoint Point1
        {
            get{return m_point1;}
            set{SetValue_(ref m_point1, value, () => this.Point1);}
        }

        [ProtoMember(4)]
        public SensorPoint Point2
        {
            get{return m_point2;}
            set{SetValue_(ref m_point2, value, () => this.Point2);}
        }

        [ProtoMember(5)]
        public bool Directional
        {
            get { return m_directional; }
            set { SetValue_( ref m_directional, value, () => this.Directional ); }
        }

        #endregion // Serialized properties

        #region Constructors

        public Beam()
        {
        }

        #endregion // Constructors

        #region Object overrides

        public object Clone()
        {
            // Point1 and Point2 are cloned so the copy does not share point objects with this
            // beam; the as-cast gives null if SensorPoint.Clone returns some other type.
            Beam other = new Beam
            {
                Id = m_id,
                Name = m_name,
                Point1 = m_point1.Clone() as SensorPoint,
                Point2 = m_point2.Clone() as SensorPoint,
                Directional = m_directional
            };
            return other;
        }

        public override Boolean Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            if( !(obj is Beam) )
            {
                return false;
            }

            var region = obj as Beam;

            if( Id != region.Id )
            {
                return false;
            }
            if( Name != region.Name )
            {
                return false;
            }
            // Points are compared through SensorPoint.Equals, so Point1 must not be null here.
            if( !Point1.Equals( region.Point1 ) )
            {
                return false;
            }
            if( !Point2.Equals( region.Point2 ) )
            {
                return false;
            }
            if( Directional != region.Directional )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Hash built from Id, Name and Directional, which Equals also compares, so equal beams
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                // Example: Id 5, Name null and Directional true give 5*31+0 = 155, then 155*31+1 =
                // 4806. Beams that differ only in their points share a hash, and Equals then tells
                // them apart.
                int hash = m_id;
                hash = hash * 31 + (m_name == null ? 0 : m_name.GetHashCode());
                hash = hash * 31 + m_directional.GetHashCode();
                return hash;
            }
        }

        public override String ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append( "[" );
            builder.AppendFormat( "Id:{0}, ", Id );
            // A null name and an empty name both print as nothing after "Name:".
            builder.AppendFormat( "Name:{0}, ",
                String.IsNullOrEmpty( Name ) ? String.Empty : Name );
            builder.AppendFormat( "Directional:{0}, ", Directional );
            // Each point is formatted by SensorPoint's own ToString.
            builder.AppendFormat( "Point1:{0}, ", Point1 );
            builder.AppendFormat( "Point2:{0}", Point2 );
            builder.Append( "]" );
            return builder.ToString();
        }

        public static EqualityComparer GetEqualityComparer()
        {
            return new EqualityComparer();
        }

        /// <summary>
        /// BeamList.Equals uses this comparer to look up matching beams; b1 and bx must not be
        /// null, since methods are called on them.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<Beam>
        {
            public Boolean Equals( Beam b1, Beam b2 )
            {
                return b1.Equals( b2 );
            }

            public Int32 GetHashCode( Beam bx )
            {
                return bx.GetHashCode();
            }
        }

        #endregion // Object overrides

        #region Properties

        /// <summary>
        /// Direction is stored inverted: a Directional beam reports IsBidirectional false, and a
        /// non-directional one reports true.
        /// </summary>
        public AnalyticBeam AnalyticRegion
        {
            get
            {
                // A new AnalyticBeam is built on every read, so edits to the returned object do
                // not reach this beam until it is assigned back through the setter.
                var analyticBeam = new AnalyticBeam
                {
                    Name = m_name,
                    IsBidirectional = !m_directional,
                    Point1 = m_point1.ToPoint(),
                    Point2 = m_point2.ToPoint()
                };
                return analyticBeam;
            }

            // Writes the backing fields directly rather than through SetValue_, and leaves Id
            // unchanged. The int cast truncates toward zero: a point at (12.7, -3.4) becomes (12,
            // -3). New SensorPoint objects replace the old ones, so references held to the old
            // points stop following this beam.
            set
            {
                m_name = value.Name;
                m_directional = !value.IsBidirectional;
                m_point1 = new SensorPoint
                {
                    X = (int)value.Point1.X,
                    Y = (int)value.Point1.Y
                };
                m_point2 = new SensorPoint
                {
                    X = (int)value.Point2.X,
                    Y = (int)value.Point2.Y
                };
            }
        }

        #endregion

        #region Private Members

        private int m_id;

        private string m_name;

        private bool m_directional;

        /// <summary>
        /// Both points start as new SensorPoint objects, so a fresh Beam can be cloned, compared
        /// and converted before any point is assigned.
        /// </summary>
        private SensorPoint m_point1 = new SensorPoint();

        private SensorPoint m_point2 = new SensorPoint();

        #endregion

    } //end class
        
} //end namespace 
