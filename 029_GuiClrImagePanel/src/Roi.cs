/*
 * Models a region of interest with an id, a name, a main polygon held as a Region, a list of
 * further Region polygons called Rods, and an optional direction with an angle, serialized via
 * protobuf-net tags 1 to 6. Clone passes the main Region and each rod through Region.Clone into a
 * fresh list. Equals compares every member and matches rods regardless of order. AnalyticRegion
 * converts to and from AnalyticROI: it turns each Region into a point list on read and rebuilds
 * Regions from point lists with Region.GenerateRegion on write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;

namespace GuiClr.ImagePanel
{
    [ProtoBuf.ProtoContract()]
    public class Roi : GuiClr.ProxyBase, ICloneable
    {
        private int m_id;
        [ProtoBuf.ProtoMember(1)]
        public int Id
        {
            get
            {
                return m_id;
            }
            set
            {
                SetValue_(ref m_id, value, () => Id );
            }
        }

        private string m_name;
        [ProtoBuf.ProtoMember(2)]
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

        #region Region
        /// <summary>
        /// Initialized to an empty Region, and m_rods to an empty list, so a new Roi has both;
        /// Clone, Equals and ToString call into them without null checks.
        /// </summary>
        private Region m_region = new Region();

        [ProtoBuf.ProtoMember(3)]
        public Region Region
        {
            get
            {
                return m_region;
            }
            set
            {
                SetValue_(ref m_region, value, () => Region );
            }
        }
        #endregion

        #region Rods
        private List<Region> m_rods = new List<Region>();

        [ProtoBuf.ProtoMember(4)]
        public List<Region> Rods
        {
            get
            {
                return m_rods;
            }
            set
            {
                SetValue_(ref m_rods, value, () => Rods );
            }
        }
        #endregion

        private bool m_hasDirectionality;
        /// <summary>
        /// Under protobuf-net, DefaultValue(false) keeps the member off the wire when it is false;
        /// the field also starts as false, so an omitted member reads back as false.
        /// </summary>
        [ProtoBuf.ProtoMember(5)]
        [System.ComponentModel.DefaultValue(false)]
        public bool HasDirectionality
        {
            get
            {
                return m_hasDirectionality;
            }
            set
            {
                SetValue_(ref m_hasDirectionality, value, () => HasDirectionality );
            }
        }

        private int m_directionAngle;

        /// <summary>
        /// DefaultValue(0) likewise omits a zero angle, and m_directionAngle starts at 0, so an
        /// omitted angle reads back as 0.
        /// </summary>
        [ProtoBuf.ProtoMember( 6 )]
        [System.ComponentModel.DefaultValue(0)]
        public int DirectionAngle
        {
            get
            {
                return m_directionAngle;
            }
            set
            {
                SetValue_(ref m_directionAngle, value, () => DirectionAngle );
            }
        }

        #region ICloneable

        public object Clone()
        {
            Roi rs = new Roi
            {
                Id = m_id,
                Name = m_name,
                Region = m_region.Clone() as Region,
                HasDirectionality = m_hasDirectionality,
                DirectionAngle = m_directionAngle,
            };

            // The initializer left Rods as a new empty list; this replaces it and fills it with a
            // clone of each rod in the original order.
            rs.Rods = new List<Region>();

            foreach( Region region in this.Rods )
            {
                rs.Rods.Add( region.Clone() as Region );
            }

            return rs;
        }
        #endregion

        #region Equals

        public override bool Equals( object obj )
        {
            if ( obj == null )
            {
                return false;
            }

            if ( !(obj is Roi) )
            {
                return false;
            }

            Roi o = obj as Roi;

            if ( this.Id != o.Id )
            {
                return false;
            }

            if ( this.Name != o.Name )
            {
                return false;
            }

            // Region here is this instance's property, compared with the other's through
            // Region.Equals.
            if ( !Region.Equals( o.Region ) )
            {
                return false;
            }

            // Counts must match before the containment test below; rods match by membership, so
            // the same rods in a different order still compare equal.
            if ( this.Rods.Count != o.Rods.Count )
            {
                return false;
            }

            // Check that each polygon in this.Rods exists in o.Rods.
            if ( !this.Rods.All( region => o.Rods.Contains( region, GuiClr.ImagePanel.Region.GetEqualityComparer() ) ) )
            {
                return false;
            }

            if ( this.HasDirectionality != o.HasDirectionality )
            {
                return false;
            }

            // DirectionAngle is compared even when HasDirectionality is false, so two ROIs without
            // direction but with different stored angles are unequal.
            if ( this.DirectionAngle != o.DirectionAngle )
            {
                return false;
            }

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static EqualityComparer GetEqualityComparer()
        {
            return new EqualityComparer();
        }

        public class EqualityComparer : System.Collections.Generic.IEqualityComparer<Roi>
        {
            public bool Equals( Roi b1, Roi b2 )
            {
                // b1 must be non-null; a null b2 gives false.
                return b1.Equals( b2 );
            }

            public int GetHashCode( Roi bx )
            {
                return bx.GetHashCode();
            }
        }
        #endregion

        /// <summary>
        /// Each get builds a new AnalyticROI and a new rods list, so edits to the result reach this
        /// Roi only when it is assigned back through the setter.
        /// </summary>
        public AnalyticROI AnalyticRegion
        {
            get
            {
                AnalyticROI roi = new AnalyticROI
                {
                    Name = m_name,
                    DirectionOfTravelAngle = m_directionAngle,
                    DirectionOfTravelEnabled = m_hasDirectionality,
                    Polygon = m_region.ToPointList(),
                };

                // Rods are converted one by one in list order, so rod i of the result corresponds
                // to m_rods[i].
                List<List<Point>> rods = new List<List<Point>>();
                foreach ( GuiClr.ImagePanel.Region region in m_rods )
                {
                    rods.Add( region.ToPointList() );
                }

                roi.Rods = rods;
                return roi;
            }
            set
            {
                // The setter assigns the backing fields directly, bypassing SetValue_; value and
                // value.Rods must be non-null.
                m_name = value.Name;
                m_region = GuiClr.ImagePanel.Region.GenerateRegion( value.Polygon );

                // A new list replaces m_rods, so earlier rods are dropped rather than merged; an
                // empty value.Rods leaves no rods.
                this.m_rods = new List<Region>();
                foreach ( List<Point> rodPoints in value.Rods )
                {
                    m_rods.Add( GuiClr.ImagePanel.Region.GenerateRegion( rodPoints ) );
                }

                m_hasDirectionality = value.DirectionOfTravelEnabled;
                m_directionAngle = value.DirectionOfTravelAngle;
            }
        }

        #region ToString

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append( "[" );
            sb.AppendFormat( "Id:{0}, ", this.Id );
            sb.AppendFormat( "Name:{0}, ", this.Name );
            sb.AppendFormat( "HasDirectionality:{0}, ", this.HasDirectionality );

            // DirectionAngle is printed only when HasDirectionality is true, e.g. [Id:3,
            // Name:door, HasDirectionality:False, Region:..., Rods:[]].
            if ( this.HasDirectionality )
            {
                sb.AppendFormat( "DirectionAngle:{0}, ", this.DirectionAngle );
            }

            sb.AppendFormat( "Region:{0}, ", this.Region );

            // string.Join calls each Region's ToString and separates them with ", "; with no rods
            // this gives Rods:[] and no trailing separator.
            sb.AppendFormat( "Rods:[{0}]", string.Join( ", ", this.Rods ) );
            sb.Append( "]" );
            return sb.ToString();
        }
        #endregion
    }
}
