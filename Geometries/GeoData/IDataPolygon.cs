/*
 * A geometry built from a node list that AddNode grows, with an ArrayList of BCs and an edge hit
 * test returning an int.
 */
using System.Collections;

namespace FlowSim.Geometries.GeoData
{
	public interface IDataPolygon : IDataBase
	{
		DataNodeList Nodes
		{
			get;
		}

		ArrayList BCs
		{
			get;
		}

		void AddNode(Geo2D point);

		int PanelPointOnEdge(Geo2D panelPoint, double catchRad, GeoTransformMatrix worldToPanel);
	}
}
