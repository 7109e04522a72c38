/*
 * An axis-aligned window given by minimum and maximum X and Y, stored as a mutable struct. Because
 * it is copied on assignment, a window returned from a property must go into a local before its
 * fields change, as DataGeoList does with its running bounds.
 */
namespace FlowSim.Geometries
{
	public struct GeoWindowCoords
	{
		//////////////////////////////////////////////////////////////////////////
		// members
		private double mMaxX;
		private double mMinX;
		private double mMaxY;
		private double mMinY;

		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public GeoWindowCoords(double minX, double minY, double maxX, double maxY)
		{
			// Argument order is min X, min Y, max X, max Y, which differs from the field order.
			mMaxX = maxX;
			mMinX = minX;
			mMaxY = maxY;
			mMinY = minY;
		}
		
		//////////////////////////////////////////////////////////////////////////
		// properties
		public Geo2D MinCoords
		{
			get{ return new Geo2D(mMinX, mMinY); }
		}

		public Geo2D MaxCoords
		{
			get{ return new Geo2D(mMaxX, mMaxY); }
		}

		public double MaxX
		{
			get{ return mMaxX; }
			set{ mMaxX = value; }
		}
		
		public double MinX
		{
			get{ return mMinX; }
			set{ mMinX = value; }
		}
		
		public double MaxY
		{
			get{ return mMaxY; }
			set{ mMaxY = value; }
		}
		
		public double MinY
		{
			get{ return mMinY; }
			set{ mMinY = value; }
		}
	}
}
