using System.Windows.Forms;

using FlowSim.Geometries;

namespace FlowSim.Document.Editing
{
	public abstract partial class BaseBuilder
	{
		protected BaseBuilder(FlowGeoEditor flowGeoEditor)
		{
			geoEditor = flowGeoEditor;
		}

		/// <summary>
		/// Merkt sich den Startpunkt in Panel- und Weltkoordinaten
		/// </summary>
		protected void setStartPoint(Geo2D panelPoint, GeoTransformMatrix panelToWorld)
		{
			mStartPointPanel = panelPoint;
			mStartPointWorld = panelPoint * panelToWorld;
		}

		/// <summary>
		/// Fordert das Neuzeichnen der Zeichenfläche an
		/// </summary>
		protected void invalidate()
		{
			OnInvalidate(new InvalidateEventArgs(new System.Drawing.Rectangle()));
		}
	}
}
