/*
 * Holds the model's geometries as an ordered IDataBase list that can be added to, inserted into at
 * the front and removed from. Discretize passes one GeoMatrix through each geometry in list order,
 * then CloseBreaks seals the result. WorldWindowSize merges every MaxWindow into one enclosing
 * window. Errors from indexing, discretizing or merging are shown in a message box and not thrown,
 * so callers get null or a partial result instead of an exception.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using FlowSim.Geometries.GeoData;

namespace FlowSim.Geometries
{
	/// <summary>
	/// <p>
	/// Summary description for DataGeoList.<br>
	/// </p>
	/// </summary>
	[Serializable]
	public class DataGeoList : CollectionBase
	{
		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public DataGeoList()
		{
		}

		//////////////////////////////////////////////////////////////////////////
		// properties...
		public IDataBase this[int index]
		{
			get
			{
				try
				{
					// An out-of-range index, or an element that is not an IDataBase, falls into
					// the catch; after the message box the getter returns null.
					return (IDataBase) InnerList[index];
				}
				catch(Exception ex)
				{
					MessageBox.Show("Fehler in DataGeoList.this[]\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				return null;
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// properties
		public GeoWindowCoords WorldWindowSize
		{
			// Recomputed on every read and never cached, so it reflects later Add and Remove
			// calls.
			get { return calculateMaxWorldSize(); }
		}

		//////////////////////////////////////////////////////////////////////////
		// methods...
		public int Add(IDataBase dataGeo)
		{
			return InnerList.Add(dataGeo);
		}
		
		/// <summary>
		/// Every existing element moves up by one index.
		/// </summary>
		public void AddInFront(IDataBase dataGeo)
		{
			InnerList.Insert(0, dataGeo);
		}

		public void Remove(IDataBase dataGeo)
		{
			// Matches by Equals; an object not in the list is ignored.
			InnerList.Remove(dataGeo);
		}

		public void Discretize(GeoMatrix geoMatrix)
		{
			try
			{
				foreach(IDataBase dataGeo in InnerList)
				{
					dataGeo.Discretize(geoMatrix);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Fehler in DataGeoList.Discretize()\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Runs even after a geometry threw, sealing whatever was written up to that point.
			geoMatrix.CloseBreaks();
		}

		//////////////////////////////////////////////////////////////////////////
		// internal functions...
		private GeoWindowCoords	calculateMaxWorldSize()
		{
			GeoWindowCoords maxCoords = new GeoWindowCoords(0,0,0,0);

			if(InnerList.Count > 0)
			{
				// Seeded with extreme values so the first window replaces them. Example: windows
				// (0,0)-(2,1) and (-1,0.5)-(1,3) merge to (-1,0)-(2,3).
				maxCoords.MaxX = maxCoords.MaxY = -1.7e+308;
				maxCoords.MinX = maxCoords.MinY = 1.7e+308;

				try
				{
					foreach(IDataBase dataGeo in InnerList)
					{
						GeoWindowCoords window = dataGeo.MaxWindow;
						
						if(window.MaxX > maxCoords.MaxX)
							maxCoords.MaxX = window.MaxX;
						if(window.MinX < maxCoords.MinX)
							maxCoords.MinX = window.MinX;
					
						if(window.MaxY > maxCoords.MaxY)
							maxCoords.MaxY = window.MaxY;
						if(window.MinY < maxCoords.MinY)
							maxCoords.MinY = window.MinY;
					}
				}
				catch(Exception ex)
				{
					MessageBox.Show("Fehler in FlowDataLayer.calculateMaxWindowCoords()\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// An empty list yields a zero-size window at the origin.
				maxCoords.MaxX = 0;
				maxCoords.MinX = 0;
				maxCoords.MaxY = 0;
				maxCoords.MinY = 0;
			}

			return maxCoords;
		}
	}
}
