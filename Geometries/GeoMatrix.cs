/*
 * Holds the simulation grid as a double array indexed [x, y, channel], with the channels named by
 * GMI. Create lays out nodes at a fixed spacing over a world window, marks them VOID and sets up a
 * transformer from world coordinates to node indices. Geometries then write into the array through
 * DataGeoList.Discretize, and CloseBreaks turns VOID nodes next to fluid into boundary nodes.
 * Clear drops the array but keeps the sizes and spacing.
 */
using System;

namespace FlowSim.Geometries
{
	/// <summary>
	/// Summary description for GeoMatrix.
	/// </summary>
	[Serializable]
	public class GeoMatrix
	{
		//////////////////////////////////////////////////////////////////////////
		// structs
		private struct MatrixValues
		{
			/// <summary>
			/// Only these four channels are copied between nodes, so a filled node keeps its own
			/// XW, YW, TEMP, DID and FGV values.
			/// </summary>
			public double type;
			public double press;
			public double ux;
			public double uy;
		} // struct matValues

		//////////////////////////////////////////////////////////////////////////
		// members
		private int						mSizeX;
		private int						mSizeY;
		private double					mGitterWeite;

		private WorldToGeoMatrixTransformer	mWorldToGeoMatrixTransformer;

		private double[,,]				mGeoMatrix = null;
		
		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public GeoMatrix()
		{
			mWorldToGeoMatrixTransformer = new WorldToGeoMatrixTransformer();
		}

		//////////////////////////////////////////////////////////////////////////
		// properties
		public double[,,] Matrix
		{
			get { return mGeoMatrix; }
		}

		public int SizeX
		{
			get { return mSizeX; }
		}

		public int SizeY
		{
			get { return mSizeY; }
		}

		public double GitterWeite
		{
			get { return mGitterWeite; }
		}

		public WorldToGeoMatrixTransformer WorldGeoMatrixTransformer
		{
			get { return mWorldToGeoMatrixTransformer; }
		}
		
		//////////////////////////////////////////////////////////////////////////
		// methods
		public void Create(GeoWindowCoords window, int anzX, int anzY, double gitterWeite)
		{
			mSizeX = anzX;
			mSizeY = anzY;
			mGitterWeite = gitterWeite;
			// Replaces any earlier array. DID and FGV are not set in the loop and keep the zero a
			// new array holds.
			mGeoMatrix = new double[mSizeX, mSizeY, 9];

			for(int x = 0; x < mSizeX; x++)
			{
				for(int y = 0; y < mSizeY; y++)
				{
					// Node (x, y) lies at MinX + x * gitterWeite; for example MinX = -1 and
					// spacing 0.5 put x = 4 at 1.0. The caller must choose anzX and gitterWeite to
					// match the window width, since Create does not check them.
					mGeoMatrix[x, y, GMI.XW] = window.MinX + x * gitterWeite;
					mGeoMatrix[x, y, GMI.YW] = window.MinY + y * gitterWeite;
					// Set explicitly because a fresh array reads 0, which is NodeType.FLUID.
					mGeoMatrix[x, y, GMI.TYPE] = NodeType.VOID;
					mGeoMatrix[x, y, GMI.PRESS] = 0;
					mGeoMatrix[x, y, GMI.UX] = 0;
					mGeoMatrix[x, y, GMI.UY] = 0;
					mGeoMatrix[x, y, GMI.TEMP] = 0;
				}
			}

			// The largest index given is anzX-1, anzY-1, which is the last node in each direction.
			mWorldToGeoMatrixTransformer.CreateMatrices(window, new Geo2D(anzX-1, anzY-1));
		}

		public void Clear()
		{
			mGeoMatrix = null;
		}

		/// <summary>
		/// The struct is passed by ref, so the caller's copy is filled in place.
		/// </summary>
		private void getValues(ref MatrixValues matValues, int indX, int indY)
		{
			matValues.type  = mGeoMatrix[indX, indY, GMI.TYPE];
			matValues.press = mGeoMatrix[indX, indY, GMI.PRESS];
			matValues.ux    = mGeoMatrix[indX, indY, GMI.UX];
			matValues.uy    = mGeoMatrix[indX, indY, GMI.UY];
		}

		private void setValues(ref MatrixValues matValues, int indX, int indY)
		{
			mGeoMatrix[indX, indY, GMI.TYPE]	= matValues.type;
			mGeoMatrix[indX, indY, GMI.PRESS]	= matValues.press;
			mGeoMatrix[indX, indY, GMI.UX]		= matValues.ux;
			mGeoMatrix[indX, indY, GMI.UY]		= matValues.uy;
		}

		public void CloseBreaks()
		{
			MatrixValues matValues = new MatrixValues();

			// Only interior nodes serve as centers, so border nodes change only as neighbours, and
			// grids narrower than three nodes are left untouched. A matrix from Create is
			// required; after Clear the array is null.
			for(int x = 1; x <= mSizeX-2; x++)
			{
				for(int y = 1; y <= mSizeY-2; y++)
				{
					getValues(ref matValues, x, y);
					
					// Starts from the node's own values as a wall; if no neighbour is a
					// boundary, a wall is what gets copied, so the gap is sealed and not flooded.
					if(matValues.type == NodeType.FLUID)
					{
						matValues.type = NodeType.SOLID;
						// Neighbours are read in a fixed order and each boundary node found
						// overwrites the values taken before it, so the last one in the order
						// wins. With (x, y-1) PRESS and (x+1, y) VEL, the gaps receive VEL and
						// that node's values.
						if(mGeoMatrix[x-1, y-1, GMI.TYPE] != NodeType.FLUID && mGeoMatrix[x-1, y-1, GMI.TYPE] != NodeType.VOID)
							getValues(ref matValues, x-1, y-1);
						if(mGeoMatrix[x, y-1, GMI.TYPE] != NodeType.FLUID && mGeoMatrix[x, y-1, GMI.TYPE] != NodeType.VOID)
							getValues(ref matValues, x, y-1);
						if(mGeoMatrix[x+1, y-1, GMI.TYPE] != NodeType.FLUID && mGeoMatrix[x+1, y-1, GMI.TYPE] != NodeType.VOID)
							getValues(ref matValues, x+1, y-1);
						if(mGeoMatrix[x+1, y, GMI.TYPE] != NodeType.FLUID && mGeoMatrix[x+1, y, GMI.TYPE] != NodeType.VOID)
							getValues(ref matValues, x+1, y);
						if(mGeoMatrix[x+1, y+1, GMI.TYPE] != NodeType.FLUID && mGeoMatrix[x+1, y+1, GMI.TYPE] != NodeType.VOID)
							getValues(ref matValues, x+1, y+1);
						if(mGeoMatrix[x, y+1, GMI.TYPE] != NodeType.FLUID && mGeoMatrix[x, y+1, GMI.TYPE] != NodeType.VOID)
							getValues(ref matValues, x, y+1);
						if(mGeoMatrix[x-1, y+1, GMI.TYPE] != NodeType.FLUID && mGeoMatrix[x-1, y+1, GMI.TYPE] != NodeType.VOID)
							getValues(ref matValues, x-1, y+1);
						if(mGeoMatrix[x-1, y, GMI.TYPE] != NodeType.FLUID && mGeoMatrix[x-1, y, GMI.TYPE] != NodeType.VOID)
							getValues(ref matValues, x-1, y);
						
						// Every VOID neighbour receives the chosen values. The sweep works in
						// place, so a node filled here is no longer VOID and can become a source
						// for later centers.
						if(mGeoMatrix[x-1, y-1, GMI.TYPE] == NodeType.VOID)
							setValues(ref matValues, x-1, y-1);
						if(mGeoMatrix[x, y-1, GMI.TYPE] == NodeType.VOID)
							setValues(ref matValues, x, y-1);
						if(mGeoMatrix[x+1, y-1, GMI.TYPE] == NodeType.VOID)
							setValues(ref matValues, x+1, y-1);
						if(mGeoMatrix[x+1, y, GMI.TYPE] == NodeType.VOID)
							setValues(ref matValues, x+1, y);
						if(mGeoMatrix[x+1, y+1, GMI.TYPE] == NodeType.VOID)
							setValues(ref matValues, x+1, y+1);
						if(mGeoMatrix[x, y+1, GMI.TYPE] == NodeType.VOID)
							setValues(ref matValues, x, y+1);
						if(mGeoMatrix[x-1, y+1, GMI.TYPE] == NodeType.VOID)
							setValues(ref matValues, x-1, y+1);
						if(mGeoMatrix[x-1, y, GMI.TYPE] == NodeType.VOID)
							setValues(ref matValues, x-1, y);
					}
				}
			}
		}
	} // class GeoMatrix
}
