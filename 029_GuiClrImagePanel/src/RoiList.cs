/*
 * Serializable list of Roi objects with a deep copy and an order-independent comparison. Clone
 * gives a new list holding a clone of every Roi. Equals treats two lists as equal when their
 * counts match and every Roi here has an equal Roi in the other list, found through Roi's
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
    /// A list of Rois
    /// </summary>
    [ProtoContract]
    public class RoiList : ProxyBase, ICloneable
    {
        #region Serialized properties

        [ProtoMember(1)]
        public List<Roi> Rois
        {
            get
            {
                return m_roiList;
            }
            set
            {
                SetValue_( ref m_roiList, value, () => Rois );
            }
        }

        #endregion

        #region Constructors

        public RoiList()
        {
        }

        #endregion // Constructors

        #region ICloneable Members

        public object Clone()
        {
            RoiList other = new RoiList();
            other.Rois = new List<Roi>();
            foreach( var region in this.Rois )
            {
                // Each Roi is cloned, and the as-cast gives null if a Clone returns some other
                // type.
                other.Rois.Add( region.Clone() as Roi );
            }
            return other;
        }

        #endregion

        #region Public Methods

        public override Boolean Equals( Object obj )
        {
            if( obj == null ) return false;
            if( !( obj is RoiList ) ) return false;

            RoiList list = obj as RoiList;

            if( Rois.Count != list.Rois.Count )
            {
                return false;
            }

            // Order is ignored, so [A, B] equals [B, A]; each lookup scans the other list, so the
            // check takes up to count times count comparisons.
            if( !Rois.All( region => list.Rois.Contains( region, Roi.GetEqualityComparer() ) ) )
            {
                return false;
            }

            return true;
        }

        public override Int32 GetHashCode()
        {
            // Defers to ProxyBase; the Rois themselves are not read here.
            return base.GetHashCode();
        }
        
        public override String ToString()
        {
            // String.Join calls each Roi's ToString and separates the results with commas.
            String regionsString = "[" + String.Join( ", ", Rois ) + "]";
            return regionsString;
        }

        /// <summary>
        /// Starts empty rather than null, so Clone, Equals and ToString work on a list that was
        /// never assigned.
        /// </summary>
        private List<Roi> m_roiList = new List<Roi>();

        #endregion // Public Methods
    } // end class

} // end namespace
