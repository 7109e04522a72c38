/*
 * A numbered point in world coordinates. Callers can read the coordinates but not set them; they
 * change only through Move, which adds a delta.
 */
using System;

namespace FlowSim.Geometries.GeoData
{
	/// <summary>
	/// Summary description for DataNode.
	/// </summary>
	[Serializable]
	public class DataNode : DataBase, IDataNode
	{
		private Geo2D mCoords;
		
		public DataNode(int id, Geo2D coords) : base(id) {
			mCoords = coords;
		}

		public Geo2D Coords {
			get{ return mCoords;}	
		}
		
		public void Move(Geo2D delta) {
			mCoords += delta;
		}
	}
}
