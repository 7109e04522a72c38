/*
 * Draws each node of a GeoMatrix as a filled circle at its world position mapped through
 * worldToPanel, coloured by the code in its TYPE channel. Painting returns without drawing when
 * the matrix has no array, which is the case before Create or after Clear.
 */
using System.Diagnostics;
using System.Drawing;

namespace FlowSim.Geometries
{
	public class GeoVisMatrix
	{
		//////////////////////////////////////////////////////////////////////////
		// members
		private GeoMatrix		mGeoMatrix;
		
		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public GeoVisMatrix(GeoMatrix geoMatrix)
		{
			mGeoMatrix = geoMatrix;
		}
		
		//////////////////////////////////////////////////////////////////////////
		// accessors
		public GeoMatrix Matrix
		{
			get { return mGeoMatrix; }
		}
		
		public void Paint(Graphics g, GeoTransformMatrix worldToPanel)
		{
			Trace.WriteLine("In GeoMatrix.Paint()...");
			
			if(mGeoMatrix.Matrix == null)
				return;

			// The radius comes from the panel distance between nodes [0,0] and [1,0], so the
			// matrix needs at least two columns.
			Geo2D MinCoords = new Geo2D(mGeoMatrix.Matrix[0,0,GMI.XW], mGeoMatrix.Matrix[0,0,GMI.YW]);
			Geo2D MaxCoords = new Geo2D(mGeoMatrix.Matrix[1,0,GMI.XW], mGeoMatrix.Matrix[1,0,GMI.YW]);

			MinCoords *= worldToPanel;
			MaxCoords *= worldToPanel;

			// A quarter of the panel spacing, so dots are half a cell wide.
			double radius = (MaxCoords.X - MinCoords.X) / 4.0;

			// The brush carries over between nodes, so a type code not listed below, such as
			// NodeType.TEMP, is drawn in the previous node's colour.
			Brush brush = Brushes.LightGray;

			for(int x = 0; x < mGeoMatrix.SizeX; x++)
			{
				for(int y = 0; y < mGeoMatrix.SizeY; y++)
				{
					MinCoords = new Geo2D(mGeoMatrix.Matrix[x,y,GMI.XW], mGeoMatrix.Matrix[x,y,GMI.YW]);
					MinCoords *= worldToPanel;

					// FillEllipse takes the top-left corner of the bounding box, so the center is
					// moved back by the radius.
					MinCoords.X -= radius;
					MinCoords.Y -= radius;
					
					// Type codes are stored as doubles and truncated to int for the switch.
					switch((int)mGeoMatrix.Matrix[x,y,GMI.TYPE])
					{
						case (int)NodeType.FLUID:
							brush = Brushes.LightSkyBlue;
							break;
						case (int)NodeType.SOLID:
							brush = Brushes.DimGray;
							break;
						case (int)NodeType.PRESS:
							brush = Brushes.Green;
							break;
						case (int)NodeType.VEL:
							brush = Brushes.Red;
							break;
						case (int)NodeType.VOID:
							brush = Brushes.LightGray;
							break;
						case (int)NodeType.MARKING:
							brush = Brushes.DarkOliveGreen;
							break;
						default:
							break;
					}

					g.FillEllipse(brush, 
						(float) MinCoords.X, 
						(float) MinCoords.Y, 
						(float) (2 * radius), 
						(float) (2 * radius));
				}
			}
		}
	}
}
