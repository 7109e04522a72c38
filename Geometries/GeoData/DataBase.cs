/*
 * Base for the geometry data objects, holding only an integer ID, which is -1 when the
 * parameterless constructor is used.
 */
using System;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// Summary description for DataBase.
	/// </summary>
	[Serializable]
	public abstract class DataBase
	{
		private int mID;
		
		public DataBase() {
			mID = -1;
		}
		
		public DataBase(int id) {
			mID = id;
		}
		
		public int ID {
			get{ return mID;}
			set{ mID = value; }
		}
	}
}
