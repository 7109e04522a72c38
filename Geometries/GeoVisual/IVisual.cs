/*
 * Contract for drawable wrappers around a geometry: the data object, a colour, a selection flag
 * and painting through a world-to-panel transform.
 */
using System.Drawing;

using FlowSim.Geometries.GeoData;

namespace FlowSim.Geometries.GeoVisual
{
	public interface IVisual
	{
		IDataBase DataObj
		{
			get;
		}

		Color Colour
		{
			get;
			set;
		}

		bool Selected
		{
			get;
			set;
		}

		void Paint(Graphics g, GeoTransformMatrix worldToPanel);
	}
}
