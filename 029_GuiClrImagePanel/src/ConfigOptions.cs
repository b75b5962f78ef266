/*
 * Holds three string settings (RuleType, Name, Type) as a protobuf-net contract. Each setting is
 * stored in a private field and written through the ProxyBase helper SetValue_. Clone builds a new
 * instance from the fields, Equals compares all three strings by value, and ToString renders them
 * inside brackets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GuiClr.ImagePanel
{
    /// <summary>
    /// ProtoContract with ProtoMember tags 1 to 3 fixes the wire layout; renumbering a tag makes
    /// previously serialized data land in a different property.
    /// </summary>
    [ProtoBuf.ProtoContract()]
    public class ConfigOptions : GuiClr.ProxyBase, ICloneable
    {
        private string m_ruleType;
        [ProtoBuf.ProtoMember(1)]
        public string RuleType
        {
            get
            {
                return m_ruleType;
            }
            set
            {
                // SetValue_ receives the field by ref plus a lambda naming the property, so every
                // setter goes through the base class instead of assigning the field.
                SetValue_(ref m_ruleType, value, () => RuleType );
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

        private string m_type;
        [ProtoBuf.ProtoMember(3)]
        public string Type
        {
            get
            {
                return m_type;
            }
            set
            {
                SetValue_(ref m_type, value, () => Type );
            }
        }

        #region ICloneable

        public object Clone()
        {
            // The object initializer runs the public setters, so the copy's values pass through
            // SetValue_ as well.
            return new ConfigOptions
            {
                RuleType = m_ruleType,
                Name = m_name,
                Type = m_type,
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

            // The is test also accepts subclasses, so a derived instance with the same three
            // strings compares equal.
            if ( !(obj is ConfigOptions) )
            {
                return false;
            }

            ConfigOptions o = obj as ConfigOptions;

            // String == compares by content, and two null values count as equal.
            return (RuleType == o.RuleType &&
                Name == o.Name &&
                Type == o.Type);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static EqualityComparer GetEqualityComparer()
        {
            return new EqualityComparer();
        }

        public class EqualityComparer : System.Collections.Generic.IEqualityComparer<ConfigOptions>
        {
            public bool Equals( ConfigOptions b1, ConfigOptions b2 )
            {
                // b1 must be non-null, since its Equals is called; a null b2 gives false.
                return b1.Equals( b2 );
            }

            public int GetHashCode( ConfigOptions bx )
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
            // Each field is followed by ", ", so the output ends with ", ]", e.g. [RuleType:a,
            // Name:b, Type:c, ]; a null property prints as empty text.
            sb.AppendFormat( "RuleType:{0}, ", RuleType );
            sb.AppendFormat( "Name:{0}, ", Name );
            sb.AppendFormat( "Type:{0}, ", Type );
            sb.Append( "]" );
            return sb.ToString();
        }
        #endregion
    }
}
