/*
 * Describes one motion area: a name, a float sensitivity, an optional armed flag and a polygon
 * kept as a Region, serialized with protobuf-net tags 1 to 4. Clone passes the polygon through
 * Region.Clone, and Equals compares every field including the polygon. GetHashCode leaves the
 * polygon out. The AnalyticRegion property converts to and from AnalyticMotionRegion: it turns the
 * Region into a point list on read and rebuilds it with Region.GenerateRegion on write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;

namespace GuiClr.ImagePanel
{
    [ProtoBuf.ProtoContract()]
    public class MotionRegion : GuiClr.ProxyBase, ICloneable
    {
        private string m_name;
        [ProtoBuf.ProtoMember(1)]
        public string Name
        {
            get
            {
                return m_name;
            }
            set
            {
                SetValue_(ref m_name, value, () => Name );
            }
        }

        private float m_sensitivity;
        [ProtoBuf.ProtoMember(2)]
        public float Sensitivity
        {
            get
            {
                return m_sensitivity;
            }
            set
            {
                SetValue_(ref m_sensitivity, value, () => Sensitivity );
            }
        }

        /// <summary>
        /// Nullable, so a third unset state exists besides true and false; Equals and the hash
        /// treat null as its own value.
        /// </summary>
        private bool? m_armed;
        [ProtoBuf.ProtoMember(3)]
        public bool? Armed
        {
            get
            {
                return m_armed;
            }
            set
            {
                SetValue_(ref m_armed, value, () => Armed );
            }
        }

        #region Poly
        /// <summary>
        /// Starts as an empty Region, so Poly is non-null on a new instance; Clone, Equals and
        /// ToString call into it without a null check.
        /// </summary>
        private Region m_poly = new Region();

        [ProtoBuf.ProtoMember(4)]
        public Region Poly
        {
            get
            {
                return m_poly;
            }
            set
            {
                SetValue_(ref m_poly, value, () => Poly );
            }
        }
        #endregion

        #region ICloneable

        public object Clone()
        {
            return new MotionRegion
            {
                Name = m_name,
                Poly = m_poly.Clone() as Region,
                Sensitivity = m_sensitivity,
                Armed = m_armed,
            };
        }
        #endregion

        #region Equals
        public override bool Equals( object obj )
        {
            if ( obj == null )
            {
                return false;
            }

            if ( !(obj is MotionRegion) )
            {
                return false;
            }

            MotionRegion o = obj as MotionRegion;

            if ( this.Name != o.Name )
            {
                return false;
            }

            // Polygon equality is decided by Region.Equals, and this.Poly must be non-null.
            if ( !this.Poly.Equals( o.Poly ) )
            {
                return false;
            }

            if ( this.Armed != o.Armed )
            {
                return false;
            }

            // Floats are compared exactly, so values differing only in the last bit are unequal.
            if ( this.Sensitivity != o.Sensitivity )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The hash is built from the name, armed state and sensitivity, so equal regions hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            // unchecked lets the multiply-add wrap on overflow instead of throwing when overflow
            // checking is on.
            unchecked
            {
                int hash = 17;
                hash = hash * 31 + ( m_name == null ? 0 : m_name.GetHashCode() );
                // A null Armed hashes to 0 through Nullable.GetHashCode, just as a null name
                // contributes 0 on the line above.
                hash = hash * 31 + m_armed.GetHashCode();
                hash = hash * 31 + m_sensitivity.GetHashCode();
                return hash;
            }
        }

        public static EqualityComparer GetEqualityComparer()
        {
            return new EqualityComparer();
        }

        public class EqualityComparer : System.Collections.Generic.IEqualityComparer<MotionRegion>
        {
            public bool Equals( MotionRegion b1, MotionRegion b2 )
            {
                // b1 must be non-null; a null b2 gives false.
                return b1.Equals( b2 );
            }

            public int GetHashCode( MotionRegion bx )
            {
                return bx.GetHashCode();
            }
        }
        #endregion

        /// <summary>
        /// Each get builds a new AnalyticMotionRegion, so changes made to the returned object are
        /// not seen here until it is assigned back through the setter.
        /// </summary>
        public AnalyticMotionRegion AnalyticRegion
        {
            get
            {
                return new AnalyticMotionRegion
                {
                    Name = m_name,
                    Polygon = m_poly.ToPointList(),
                    Armed = m_armed,
                    Sensitivity = m_sensitivity,
                };
            }
            set
            {
                // The setter writes the backing fields directly, bypassing SetValue_, and value
                // must be non-null.
                m_name = value.Name;
                m_poly = GuiClr.ImagePanel.Region.GenerateRegion( value.Polygon );
                m_armed = value.Armed;
                // Sensitivity is cast to float to fit m_sensitivity.
                m_sensitivity = (float)value.Sensitivity;
            }
        }

        #region ToString
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append( "[" );
            sb.AppendFormat( "Name:{0}, ", this.Name );
            sb.AppendFormat( "Armed:{0}, ", this.Armed );
            sb.AppendFormat( "Sensitivity:{0}, ", this.Sensitivity );

            // Poly is formatted with Region's own ToString, and the whole string ends with ", ]"
            // like the other fields.
            sb.AppendFormat( "Poly:{0}, ", this.Poly );
            sb.Append( "]" );
            return sb.ToString();
        }
        #endregion
    }
}
