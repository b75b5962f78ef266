/*
 * Integer sensor coordinate that can be serialized with protobuf-net and converted to a WPF Point.
 * Equality and hashing are based on the coordinates, so these points work in lookups and in Region
 * comparisons.
 */
using GuiClr;
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace GuiClr.ImagePanel
{
	[ProtoContract]
	public class SensorPoint : ProxyBase, ICloneable
	{
		#region Public Fields
		/// <summary>
		/// The protobuf field numbers 1 and 2 must stay fixed for data already serialized.
		/// </summary>
		[ProtoMember( 1 )]
		public int X
		{
			get { return m_X; }
			set { SetValue_( ref m_X, value, () => X ); }
		}
		private int m_X;

		[ProtoMember( 2 )]
		public int Y
		{
			get { return m_Y; }
			set { SetValue_( ref m_Y, value, () => Y ); }
		}
		private int m_Y;
		#endregion

		#region Public Methods

		public object Clone()
		{
			return new SensorPoint()
			{
				X = m_X,
				Y = m_Y,
			};
		}

		public Point ToPoint()
		{
			return new Point((double)X, (double)Y);
		}

		/// <summary>
		/// Points are equal when their coordinates match, and the hash code is based on the
		/// coordinates.
		/// </summary>
		public override bool Equals( object obj )
		{
			if ( obj == null )
			{
				return false;
			}
			if ( !( obj is SensorPoint ) )
			{
				return false;
			}
			var other = obj as SensorPoint;
			if ( this.X != other.X ) return false;
			if ( this.Y != other.Y ) return false;
			return true;
		}

		public override string ToString()
		{
			return $"({X}, {Y})";
		}
		public override int GetHashCode()
		{
			// unchecked lets the multiplication wrap on overflow instead of throwing. For example,
			// X=1 and Y=2 gives 397 ^ 2 = 399.
			unchecked
			{
				return ( m_X * 397 ) ^ m_Y;
			}
		}

		public static EqualityComparer GetEqualityComparer()
		{
			return new EqualityComparer();
		}
		#endregion

		#region Public Classes
		/// <summary>
		/// Delegates to SensorPoint.Equals, so b1 must not be null.
		/// </summary>
		public class EqualityComparer : IEqualityComparer<SensorPoint>
		{
			public bool Equals( SensorPoint b1, SensorPoint b2 )
			{
				return b1.Equals( b2 );
			}

			public int GetHashCode( SensorPoint bx )
			{
				return bx.GetHashCode();
			}
		}
		#endregion
	}
}
