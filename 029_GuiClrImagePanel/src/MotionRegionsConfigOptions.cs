/*
 * Describes a motion-region rule's settings, serialized with protobuf-net tags 1 to 8. These are
 * an embedded ConfigOptions, a MaxRegions count, flags for disarm, polygon and single-sensitivity
 * support, PolygonMin and PolygonMax integers, and a RuleNotification flag. Every setter passes
 * through ProxyBase.SetValue_. Clone copies each field into a new instance, and Equals compares
 * all eight. ToString prints the nested ConfigOptions first, then the numbers and flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GuiClr.ImagePanel
{
    [ProtoBuf.ProtoContract()]
    public class MotionRegionsConfigOptions : GuiClr.ProxyBase, ICloneable
    {
        /// <summary>
        /// Kept as a reference: Clone hands it over without calling ConfigOptions.Clone, and Equals
        /// compares it with == rather than ConfigOptions.Equals.
        /// </summary>
        private ConfigOptions m_configOptions;
        [ProtoBuf.ProtoMember(1)]
        public ConfigOptions ConfigOptions
        {
            get
            {
                return m_configOptions;
            }
            set
            {
                SetValue_(ref m_configOptions, value, () => ConfigOptions );
            }
        }

        /// <summary>
        /// A plain int with no range check here, so a negative value is stored as given.
        /// </summary>
        private int m_maxRegions;
        [ProtoBuf.ProtoMember(2)]
        public int MaxRegions
        {
            get
            {
                return m_maxRegions;
            }
            set
            {
                SetValue_(ref m_maxRegions, value, () => MaxRegions );
            }
        }

        /// <summary>
        /// DisarmSupport and the other bool members start as false on a new instance, as bool
        /// fields do.
        /// </summary>
        private bool m_disarmSupport;
        [ProtoBuf.ProtoMember(3)]
        public bool DisarmSupport
        {
            get
            {
                return m_disarmSupport;
            }
            set
            {
                SetValue_(ref m_disarmSupport, value, () => DisarmSupport );
            }
        }

        private bool m_polygonSupport;
        [ProtoBuf.ProtoMember(4)]
        public bool PolygonSupport
        {
            get
            {
                return m_polygonSupport;
            }
            set
            {
                SetValue_(ref m_polygonSupport, value, () => PolygonSupport );
            }
        }

        /// <summary>
        /// PolygonMin and PolygonMax are set independently; nothing in this class checks that
        /// PolygonMin is at most PolygonMax.
        /// </summary>
        private int m_polygonMin;
        [ProtoBuf.ProtoMember(5)]
        public int PolygonMin
        {
            get
            {
                return m_polygonMin;
            }
            set
            {
                SetValue_(ref m_polygonMin, value, () => PolygonMin );
            }
        }

        private int m_polygonMax;
        [ProtoBuf.ProtoMember(6)]
        public int PolygonMax
        {
            get
            {
                return m_polygonMax;
            }
            set
            {
                SetValue_(ref m_polygonMax, value, () => PolygonMax );
            }
        }

        private bool m_singleSensitivitySupport;
        [ProtoBuf.ProtoMember(7)]
        public bool SingleSensitivitySupport
        {
            get
            {
                return m_singleSensitivitySupport;
            }
            set
            {
                SetValue_(ref m_singleSensitivitySupport, value, () => SingleSensitivitySupport );
            }
        }

        private bool m_ruleNotification;
        [ProtoBuf.ProtoMember(8)]
        public bool RuleNotification
        {
            get
            {
                return m_ruleNotification;
            }
            set
            {
                SetValue_(ref m_ruleNotification, value, () => RuleNotification );
            }
        }

        #region ICloneable

        public object Clone()
        {
            // The int and bool fields copy by value; m_configOptions is passed as is rather than
            // through ConfigOptions.Clone.
            return new MotionRegionsConfigOptions
            {
                ConfigOptions = m_configOptions,
                MaxRegions = m_maxRegions,
                DisarmSupport = m_disarmSupport,
                PolygonSupport = m_polygonSupport,
                PolygonMin = m_polygonMin,
                PolygonMax = m_polygonMax,
                SingleSensitivitySupport = m_singleSensitivitySupport,
                RuleNotification = m_ruleNotification,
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

            // The is test lets a subclass instance compare equal when these members match.
            if ( !(obj is MotionRegionsConfigOptions) )
            {
                return false;
            }

            MotionRegionsConfigOptions o = obj as MotionRegionsConfigOptions;

            // ConfigOptions is compared with ==, not ConfigOptions.Equals, while the ints and
            // bools compare by value; evaluation stops at the first mismatch.
            return (ConfigOptions == o.ConfigOptions &&
                MaxRegions == o.MaxRegions &&
                DisarmSupport == o.DisarmSupport &&
                PolygonSupport == o.PolygonSupport &&
                PolygonMin == o.PolygonMin &&
                PolygonMax == o.PolygonMax &&
                SingleSensitivitySupport == o.SingleSensitivitySupport &&
                RuleNotification == o.RuleNotification);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static EqualityComparer GetEqualityComparer()
        {
            return new EqualityComparer();
        }

        public class EqualityComparer : System.Collections.Generic.IEqualityComparer<MotionRegionsConfigOptions>
        {
            public bool Equals( MotionRegionsConfigOptions b1, MotionRegionsConfigOptions b2 )
            {
                // b1 must be non-null, since its Equals is called; a null b2 gives false.
                return b1.Equals( b2 );
            }

            public int GetHashCode( MotionRegionsConfigOptions bx )
            {
                return bx.GetHashCode();
            }
        }
        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append( "[" );

            // ConfigOptions must be non-null here, since its ToString is called directly. Its
            // bracketed text is inserted with no label or separator, e.g. [[RuleType:a, Name:b,
            // Type:c, ]MaxRegions:4, ...].
            sb.Append( this.ConfigOptions.ToString() );

            sb.AppendFormat( "MaxRegions:{0}, ", this.MaxRegions );
            sb.AppendFormat( "DisarmSupport:{0}, ", this.DisarmSupport );
            sb.AppendFormat( "PolygonSupport:{0}, ", this.PolygonSupport );
            sb.AppendFormat( "PolygonMin:{0}, ", this.PolygonMin );
            sb.AppendFormat( "PolygonMax:{0}, ", this.PolygonMax );
            sb.AppendFormat( "SingleSensitivitySupport:{0}, ", this.SingleSensitivitySupport );
            // Each member ends with ", ", so the string closes with ", ]".
            sb.AppendFormat( "RuleNotification:{0}, ", this.RuleNotification );
            sb.Append( "]" );

            return sb.ToString();
        }
        #endregion
    }
}
