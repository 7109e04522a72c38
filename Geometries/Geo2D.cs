/*
 * A serializable 2D point or vector with component-wise addition and subtraction, scaling by a
 * number from either side, and exact equality on both coordinates. As a struct it is copied on
 * every assignment, so changing X or Y on a copy leaves the original as it was.
 */
using System;

namespace FlowSim.Geometries
{
	/// <summary>
	/// <p>
	/// Summary description for Geo2D.<br>
	/// </p>
	/// </summary>
	[Serializable]
	public struct Geo2D
	{
		//////////////////////////////////////////////////////////////////////////
		// members
		private double mX;
		private double mY;

		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public Geo2D(double valX, double valY)
		{
			mX = valX;
			mY = valY;
		}

		//////////////////////////////////////////////////////////////////////////
		// properties
		public double X
		{
			get{ return mX; }
			set{ mX = value; }
		}
		
		public double Y
		{
			get{ return mY; }
			set{ mY = value; }
		}

		//////////////////////////////////////////////////////////////////////////
		// operations
		public static Geo2D operator + (Geo2D geo2dA, Geo2D geo2dB)
		{
			return new Geo2D(geo2dA.X + geo2dB.X, geo2dA.Y + geo2dB.Y);
		}
		
		public static Geo2D operator - (Geo2D geo2dA, Geo2D geo2dB)
		{
			return new Geo2D(geo2dA.X - geo2dB.X, geo2dA.Y - geo2dB.Y);
		}
		
		public static Geo2D operator * (Geo2D point, double faktor)
		{
			return new Geo2D(point.X * faktor, point.Y * faktor);
		}

		public static Geo2D operator * (double faktor, Geo2D point)
		{
			// Delegates so that 2 * p and p * 2 give the same result.
			return point * faktor;
		}

		public static bool operator == (Geo2D geo2dA, Geo2D geo2dB)
		{
			// Exact floating-point comparison, so (0.1 + 0.2, 0) does not equal (0.3, 0).
			return (geo2dA.X == geo2dB.X && geo2dA.Y == geo2dB.Y);
		}

		public override bool Equals(object o)
		{
			// Any argument that is not a Geo2D, including null, gives false.
			if(o is Geo2D)
				return (this == (Geo2D) o);

			return false;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public static bool operator != (Geo2D geo2dA, Geo2D geo2dB)
		{
			return !(geo2dA == geo2dB);
		}
	}
}
