/*
 * Serializable list of Beam objects with a deep copy and an order-independent comparison. Clone
 * gives a new list holding a clone of every beam. Equals treats two lists as equal when their
 * counts match and every beam here has an equal beam in the other list, found through Beam's
 * EqualityComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using ProtoBuf;


namespace GuiClr.ImagePanel
{
    /// <summary>
    /// A list of Beams
    /// </summary>
    [ProtoContract]
    public class BeamList : ProxyBase, ICloneable
    {
        #region Serialized properties

        [ProtoMember(1)]
        public List<Beam> Beams
        {
            get
            {
                return m_beamList;
            }
            set
            {
                SetValue_( ref m_beamList, value, () => Beams );
            }
        }

        #endregion

        #region Constructors

        public BeamList()
        {
        }

        #endregion // Constructors

        #region ICloneable Members

        public object Clone()
        {
            BeamList other = new BeamList();
            other.Beams = new List<Beam>();
            foreach( var region in m_beamList )
            {
                other.Beams.Add( region.Clone() as Beam );
            }
            return other;
        }

        #endregion

        #region Public Methods

        public override Boolean Equals( Object obj )
        {
            if( obj == null ) return false;
            if( !(obj is BeamList) ) return false;

            BeamList list = obj as BeamList;

            if( Beams.Count != list.Beams.Count )
            {
                return false;
            }

            // Order is ignored, so [A, B] equals [B, A]; each lookup scans the other list, so the
            // check takes up to count times count Beam comparisons.
            if( !Beams.All( region => list.Beams.Contains( region, Beam.GetEqualityComparer() ) ) )
            {
                return false;
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            // Defers to ProxyBase; the beams themselves are not read here.
            return base.GetHashCode();
        }
        
        public override String ToString()
        {
            // String.Join calls Beam.ToString on each element, giving text such as [[Id:1, ...],
            // [Id:2, ...]].
            String regionsString = "[" + String.Join( ", ", Beams ) + "]";
            return regionsString;
        }

        /// <summary>
        /// Starts empty rather than null, so Clone, Equals and ToString work on a list that was
        /// never assigned.
        /// </summary>
        private List<Beam> m_beamList = new List<Beam>();

        #endregion // Public Methods
    } // end class

} // end namespace
