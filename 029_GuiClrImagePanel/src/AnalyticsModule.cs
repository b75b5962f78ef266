/*
 * Holds five analytic settings as a protobuf contract numbered 1 to 5, with value equality, a
 * matching hash and a copy. Each property setter passes its backing field, the new value and an
 * expression naming the property to SetValue_ from ProxyBase. Clone builds a new instance from the
 * backing fields, and Equals and GetHashCode read the same five properties. The nested
 * EqualityComparer forwards to those two overrides, so the type can be used with hashed
 * collections and LINQ methods that take a comparer.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using ProtoBuf;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// This class contains the analytic settings that must be propigated to the sensors
    /// </summary>
    [ProtoContract]
    public class AnalyticsModule : ProxyBase, ICloneable
    {
        #region Serialized properties

        /// <summary>
        /// The ProtoMember numbers identify each property on the wire; renumbering one makes
        /// previously serialized data load into the wrong property.
        /// </summary>
        [ProtoMember( 1 )]
        public bool ColorNoiseFilterEnable
        {
            get { return m_colorNoiseFilterEnable; }
            set { SetValue_( ref m_colorNoiseFilterEnable, value, () => ColorNoiseFilterEnable ); }
        }

        [ProtoMember( 2 )]
        public bool AutoCalibrationEnable
        {
            get { return m_autoCalibrationEnable; }
            set { SetValue_( ref m_autoCalibrationEnable, value, () => AutoCalibrationEnable ); }
        }

        [ProtoMember( 3 )]
        public Int32 AnalyticsMode
        {
            get { return m_analyticsMode; }
            set { SetValue_( ref m_analyticsMode, value, () => AnalyticsMode ); }
        }

        [ProtoMember( 4 )]
        public Int32 CameraType
        {
            get { return m_cameraType; }
            set { SetValue_( ref m_cameraType, value, () => CameraType ); }
        }

        [ProtoMember( 5 )]
        public string TeachByExampleFilter
        {
            get { return m_teachByExampleFilter; }
            set { SetValue_( ref m_teachByExampleFilter, value, () => this.TeachByExampleFilter ); }
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // Values go through the public setters, so the copy receives them by way of SetValue_
            // like any other assignment; the filter string is shared, which is harmless because
            // .NET strings are immutable.
            var other = new AnalyticsModule()
            {
                ColorNoiseFilterEnable = m_colorNoiseFilterEnable,
                AutoCalibrationEnable = m_autoCalibrationEnable,
                AnalyticsMode = m_analyticsMode,
                CameraType = m_cameraType,
                TeachByExampleFilter = m_teachByExampleFilter
            };
            return other;
        }

        #endregion

        #region Public Methods

        public override bool Equals( Object obj )
        {
            if( obj == null ) return false;
            // The is test also accepts subclasses of AnalyticsModule, and once it passes, the
            // as-cast below cannot yield null.
            if( !( obj is AnalyticsModule ) ) return false;

            var module = obj as AnalyticsModule;

            if( ColorNoiseFilterEnable != module.ColorNoiseFilterEnable ) return false;
            if( AutoCalibrationEnable != module.AutoCalibrationEnable ) return false;
            if( AnalyticsMode != module.AnalyticsMode ) return false;
            if( CameraType != module.CameraType ) return false;
            // String != compares contents, so two null filters count as equal.
            if( TeachByExampleFilter != module.TeachByExampleFilter ) return false;

            return true;
        }

        /// <summary>
        /// Hash computed from the same fields that Equals compares.
        /// </summary>
        public override Int32 GetHashCode()
        {
            unchecked
            {
                // With all defaults (false, false, 0, 0, null) every term adds 0, so the result is
                // 17 multiplied by 31 five times, 486695567; unchecked keeps larger products
                // wrapping instead of throwing even in a build with overflow checking on.
                Int32 hash = 17;
                hash = hash * 31 + ColorNoiseFilterEnable.GetHashCode();
                hash = hash * 31 + AutoCalibrationEnable.GetHashCode();
                hash = hash * 31 + AnalyticsMode.GetHashCode();
                hash = hash * 31 + CameraType.GetHashCode();
                hash = hash * 31 + ( TeachByExampleFilter == null ? 0 : TeachByExampleFilter.GetHashCode() );
                return hash;
            }
        }

        public static EqualityComparer GetEqualityComparer()
        {
            return new EqualityComparer();
        }

        #endregion // Public Methods

        #region EqualityComparer Class
        /// <summary>
        /// Both methods call into their first argument, so m1 and mx must not be null.
        /// </summary>
        public class EqualityComparer : IEqualityComparer<AnalyticsModule>
        {
            public Boolean Equals( AnalyticsModule m1, AnalyticsModule m2 )
            {
                return m1.Equals( m2 );
            }

            public Int32 GetHashCode( AnalyticsModule mx )
            {
                return mx.GetHashCode();
            }
        }
        #endregion // EqualityComparer Class

        #region Private Members
        private bool m_colorNoiseFilterEnable;

        private bool m_autoCalibrationEnable;

        private Int32 m_analyticsMode;

        private Int32 m_cameraType;

        private string m_teachByExampleFilter;

        #endregion

    } // end class
        
} // end namespace 
