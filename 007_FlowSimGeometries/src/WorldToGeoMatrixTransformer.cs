using System;

namespace FlowSim.Geometries
{
	/// <summary>
	/// Summary description for WorldToGeoMatrixTransformer.
	/// </summary>
	[Serializable]
	public class WorldToGeoMatrixTransformer : GeoTransformer
	{
		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public WorldToGeoMatrixTransformer()
		{}
	}
}
