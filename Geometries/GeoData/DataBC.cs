/*
 * Holds the boundary condition for one edge: a numeric type code, a pressure, a velocity and a
 * selection flag. The default is a solid boundary with zero pressure and zero velocity.
 * DataPolygon.plotLine copies the type, pressure and velocity into each grid cell that the edge
 * covers.
 */
using System;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// Summary description for DataBC.
	/// </summary>
	[Serializable]
	public class DataBC
	{
		double mType;
		double mPressure;
		Geo2D mVelocity;
		bool mSelected;

		public DataBC() :this (BCType.SOLID, 0.0, new Geo2D(0.0, 0.0)) {}

		/// <param name="type">1: == Wall, 2: == velocityIn, 3: == pressureOut</param>
		/// <param name="pressure">internal internPressure</param>
		/// <param name="vel">internal Velocity</param>
		public DataBC( double type, double pressure, Geo2D vel)
		{
			mType = type;
			mPressure = pressure;
			mVelocity = vel;
			mSelected = false;
		}

		public double Type {
			get {return mType;}
			set {mType = value;}
		}

		public double Pressure {
			get{return mPressure;}
			set{mPressure = value;}
		}

		public Geo2D Velocity {
			get {return mVelocity;}
			set {mVelocity = value;}
		}

		public bool Selected {
			get {return mSelected;}
			set {mSelected = value;}
		}
	}
}
