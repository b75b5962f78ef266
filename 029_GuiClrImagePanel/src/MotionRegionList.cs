/*
 * Serializable list of MotionRegion objects with a deep copy and an order-independent comparison.
 * Clone gives a new list holding a clone of every region. Equals treats two lists as equal when
 * their counts match and every region here has an equal region in the other list, found through
 * MotionRegion's EqualityComparer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using ProtoBuf;


namespace GuiClr.ImagePanel
{
    /// <summary>
    /// A list of MotionRegions
    /// </summary>
    [ProtoContract]
    public class MotionRegionList : ProxyBase, ICloneable
    {
        #region Serialized properties

        [ProtoMember(1)]
        public List<MotionRegion> MotionRegions
        {
            get
            {
                return m_motionRegionList;
            }
            set
            {
                SetValue_( ref m_motionRegionList, value, () => MotionRegions );
            }
        }

        #endregion

        #region Constructors

        public MotionRegionList()
        {
        }

        #endregion // Constructors

        #region ICloneable Members

        public object Clone()
        {
            MotionRegionList other = new MotionRegionList();
            other.MotionRegions = new List<MotionRegion>();
            foreach( var region in this.MotionRegions )
            {
                // Each region is cloned, and the as-cast gives null if a Clone returns some other
                // type.
                other.MotionRegions.Add( region.Clone() as MotionRegion );
            }
            return other;
        }

        #endregion

        #region Public Methods

        public override Boolean Equals( Object obj )
        {
            if( obj == null ) return false;
            if( !( obj is MotionRegionList ) ) return false;

            MotionRegionList list = obj as MotionRegionList;

            if( MotionRegions.Count != list.MotionRegions.Count )
            {
                return false;
            }

            // Order is ignored, so [A, B] equals [B, A]; each lookup scans the other list, so the
            // check takes up to count times count comparisons.
            if( !MotionRegions.All( region => list.MotionRegions.Contains( region, MotionRegion.GetEqualityComparer() ) ) )
            {
                return false;
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            // Defers to ProxyBase; the regions themselves are not read here.
            return base.GetHashCode();
        }
        
        public override String ToString()
        {
            // String.Join calls each region's ToString and separates the results with commas.
            String regionsString = "[" + String.Join( ", ", MotionRegions ) + "]";
            return regionsString;
        }

        /// <summary>
        /// Starts empty rather than null, so Clone, Equals and ToString work on a list that was
        /// never assigned.
        /// </summary>
        private List<MotionRegion> m_motionRegionList = new List<MotionRegion>();

        #endregion // Public Methods
    } // end class

} // end namespace
