using System.Drawing;
using System.Windows.Forms;

using FlowSim.Geometries.GeoData;
using FlowSim.Geometries.GeoVisual;
using FlowSim.Geometries;

namespace FlowSim.Document.Editing
{
	/// <summary>
	/// Summary description for BaseBuilder.
	/// </summary>
	public abstract partial class BaseBuilder
	{
		protected FlowGeoEditor		geoEditor;							// FlowGeoEditor Referenz des übergeordneten Editors
		protected System.Drawing.Rectangle	mInvaliRect;				// neu zu zeichnendes Rechteck
		protected Geo2D					mStartPointWorld;				// Startpunkt im Weltkoordinaten
		protected Geo2D					mStartPointPanel;				// Startpunkt im Panelkoordinaten

		/// <summary>
		/// Wird ausgelöst, wenn die Zeichenfläche neu gezeichnet werden muss
		/// </summary>
		public event InvalidateEventHandler Invalidated;


		// PROTECTED METHODES
		protected void OnInvalidate(InvalidateEventArgs e)
		{
			// Raises Invalidated only when a handler is attached, so a builder with no subscriber
			// can still call this without a null reference.
			if (Invalidated != null)
			{
				Invalidated(this, e);
			}
		}

	}
}
