/*
 * Builds the drawable grid lines for a world window: one horizontal line per row and one vertical
 * line per column. Each line is a two-node DataPolygon wrapped in a light slate gray VisPolygon.
 * Paint draws them in list order with a given world-to-panel transform. Create clears the previous
 * lines first, so it can be called again when the window or spacing changes.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;

namespace FlowSim.Geometries
{
	/// <summary>
	/// <p>
	/// Summary description for GeoVisGrid.<br>
	/// </p>
	/// </summary>
	public class GeoVisGrid
	{
		//////////////////////////////////////////////////////////////////////////
		// members
		private ArrayList					mPolyList;
		private GeoWindowCoords	mMaxWindowSize;

		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public GeoVisGrid()
		{
			mPolyList = new ArrayList();
			mMaxWindowSize = new GeoWindowCoords();
		}
		
		
		public void Paint(Graphics g, GeoTransformMatrix transMatrix)
		{
			try
			{
				foreach(IVisual visGeo in mPolyList)
				{
					// An exception in one line stops the rest of the grid for this paint and is
					// shown in a message box.
					visGeo.Paint(g, transMatrix);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Fehler in GeoVisGrid.Paint()\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void Clear()
		{
			mPolyList.Clear();
		}
		
		//////////////////////////////////////////////////////////////////////////
		// methods
		public void Create(GeoWindowCoords window, int anzX, int anzY, double gitterWeite)
		{
			mMaxWindowSize = window;

			mPolyList.Clear();

			// IDs start at 1 and rows come first, so anzY = 3 and anzX = 4 give rows 1 to 3 and
			// columns 4 to 7.
			int id = 1;
			{
				for(int y = 0; y < anzY; y++)
				{
					IDataPolygon poly = new DataPolygon(id++);
					// Row lines span the full window width at MinY + y * gitterWeite.
					Geo2D point = new Geo2D(window.MinX, window.MinY + y * gitterWeite);
					poly.AddNode(point);
					point = new Geo2D(window.MaxX, window.MinY + y * gitterWeite);
					poly.AddNode(point);

					mPolyList.Add(new VisPolygon(poly, Color.LightSlateGray));
				}

				for(int x = 0; x < anzX; x++)
				{
					IDataPolygon poly = new DataPolygon(id++);
					Geo2D point = new Geo2D(window.MinX + x * gitterWeite, window.MinY);
					poly.AddNode(point);
					point = new Geo2D(window.MinX + x * gitterWeite, window.MaxY);
					poly.AddNode(point);

					mPolyList.Add(new VisPolygon(poly, Color.LightSlateGray));
				}
			}
		}
	}
}
