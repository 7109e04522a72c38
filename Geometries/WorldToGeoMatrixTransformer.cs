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

		//////////////////////////////////////////////////////////////////////////
		// methods
		/// <summary>
		/// Bildet das Weltfenster auf die Indizes 0..maxIndex.X × 0..maxIndex.Y ab
		/// </summary>
		public void CreateMatrices(GeoWindowCoords window, Geo2D maxIndex)
		{
			mPreTranslation = new Geo2D(-window.MinX, -window.MinY);
			mScaling = new Geo2D(maxIndex.X / (window.MaxX - window.MinX), maxIndex.Y / (window.MaxY - window.MinY));
			mPostTranslation = new Geo2D(0, 0);
			update();
		}
	}
}
