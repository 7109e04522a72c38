/*
 * Ordered list of IVisual items painted one after another with a shared transform, so later items
 * are drawn over earlier ones and AddInFront places an item beneath all others. Indexing and
 * painting report errors in a message box instead of throwing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using FlowSim.Geometries.GeoVisual;

namespace FlowSim.Geometries
{
	/// <summary>
	/// <p>
	/// Summary description for VisGeoList.<br>
	/// </p>
	/// </summary>
	[Serializable]
	public class VisGeoList : CollectionBase
	{
		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public VisGeoList()
		{
		}
		
		//////////////////////////////////////////////////////////////////////////
		// properties...
		public IVisual this[int index]
		{
			get
			{
				try
				{
					// On an invalid index the getter shows the error and returns null.
					return (IVisual) InnerList[index];
				}
				catch(Exception ex)
				{
					MessageBox.Show("Fehler in VisGeoList.this[]\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				return null;
			}
		}

		//////////////////////////////////////////////////////////////////////////
		// methods...
		public int Add(IVisual visGeo)
		{
			return InnerList.Add(visGeo);
		}
		
		public void AddInFront(IVisual visGeo)
		{
			InnerList.Insert(0, visGeo);
		}

		public void Remove(IVisual visGeo)
		{
			InnerList.Remove(visGeo);
		}

		public void Paint(Graphics graph, GeoTransformMatrix matrix)
		{
			try
			{
				// A failing item ends the pass, and the items after it are not drawn this time.
				foreach(IVisual visGeo in InnerList)
					visGeo.Paint(graph, matrix);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Fehler in GeoVisualList.Paint()\n\n" + ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
