/*
 * Declares the contracts for interactive geometry builders: a polygon builder starts with Begin,
 * takes panel points converted through a panel-to-world matrix, and returns its finished shape
 * from Create.
 */
using System.Drawing;
using FlowSim.Geometries;
using FlowSim.Geometries.GeoVisual;

namespace FlowSim.Document.Editing
{
	/// <summary>
	/// Schnittstellenbeschreibung für FlowGeoBuilder-Objekte
	/// </summary>
	public interface IGeoBuilder
	{
		void Reset();
		/// <summary>
		/// Drawing takes the world-to-panel matrix, the inverse direction of the one that Begin and
		/// CalcNode receive.
		/// </summary>
		void Paint(Graphics graph, GeoTransformMatrix worldToPanel);
	}

	/// <summary>
	/// Schnittstellenbeschreibung für FlowGeoPolygonBuilder-Objekte
	/// </summary>
	public interface IPolygonBuilder : IGeoBuilder
	{
		bool Building {get;}
		void Begin(Geo2D panelPoint, GeoTransformMatrix panelToWorld);
		void AddNode();
		void Close();	
		void CalcNode(Geo2D panelPoint, GeoTransformMatrix panelToWorld);
		void RemoveLastNode();
		IVisual Create();
	}
}
