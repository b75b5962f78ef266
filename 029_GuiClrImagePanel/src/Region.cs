/*
 * Holds a polygon as a list of integer sensor points that can be serialized with protobuf-net. It
 * converts to and from WPF points and compares with other regions by their point content.
 */
using GuiClr;
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace GuiClr.ImagePanel
{
	[ProtoContract]
	public class Region : ProxyBase, ICloneable
	{
		#region Public Fields
		/// <summary>
		/// Protobuf field numbers identify data already serialized, so they must stay fixed.
		/// </summary>
		[ProtoMember( 1 )]
		public List<SensorPoint> Points
		{
			get { return m_pointList; }
			set { SetValue_( ref m_pointList, value, () => Points ); }
		}
		private List<SensorPoint> m_pointList = new List<SensorPoint>();
		#endregion

		#region Public Methods
		/// <summary>
		/// Deep copy: each point is cloned, so editing the copy leaves this region unchanged.
		/// </summary>
		public object Clone()
		{
			Region _ret = new Region();

			_ret.Points = new List<SensorPoint>();
			foreach ( SensorPoint local in this.Points )
			{
				_ret.Points.Add( local.Clone() as SensorPoint );
			}

			return _ret;
		}
		/// <summary>
		/// Returns a shallow copy of the PointList as Points, cast as a windows Point
		/// </summary>
		public List<Point> ToPointList()
		{
			var returnList = new List<Point>();
			foreach ( var point in m_pointList)
			{
				returnList.Add( point.ToPoint() );
			}
			return returnList;
		}
		public static Region GenerateRegion( List<Point> pointList )
		{
			var points = new List<SensorPoint>();
			foreach ( var point in pointList )
			{
				// The int cast truncates toward zero, so 3.7 becomes 3 and -1.5 becomes -1.
				points.Add( new SensorPoint() { X = (int)point.X, Y = (int)point.Y } );
			}
			return new Region() { Points = points };
		}

		public override bool Equals( object obj )
		{
			if ( obj == null )
			{
				return false;
			}
			if ( !( obj is Region ) )
			{
				return false;
			}
			var other = obj as Region;
			// The order of the points is ignored: equal counts plus each point of this region
			// being present in the other is enough for the regions to be equal.
			if ( this.Points.Count != other.Points.Count ) return false;
			if ( !this.Points.All(sensorPoint=> other.Points.Contains(sensorPoint,SensorPoint.GetEqualityComparer())) ) return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return $"[{string.Join(", ", this.Points)}]";
		}

		public static EqualityComparer GetEqualityComparer()
		{
			return new EqualityComparer();
		}
		#endregion

		#region Public Classes
		/// <summary>
		/// Delegates to Region.Equals, so b1 must not be null.
		/// </summary>
		public class EqualityComparer : IEqualityComparer<Region>
		{
			public bool Equals( Region b1, Region b2 )
			{
				return b1.Equals( b2 );
			}

			public int GetHashCode( Region bx )
			{
				return bx.GetHashCode();
			}
		}
		#endregion
	}
}
