/*
 * Event data that carries a new GeoMatrix alongside the previous one, so a handler receives both
 * sides of a change.
 */
using System;

using FlowSim.Geometries;
using FlowSim.Geometries.GeoVisual;


namespace FlowSim.Document
{
	public class GeoMatrixChangedEventArgs : EventArgs
	{
		public	GeoMatrix			NewGeoMatrix;
		public	GeoMatrix			OldGeoMatrix;

		/// <summary>
		/// The new matrix is the first argument; both are stored as given, and null is not checked.
		/// </summary>
		public GeoMatrixChangedEventArgs(GeoMatrix newGeoMatrix,GeoMatrix oldGeoMatrix)
		{
			NewGeoMatrix = newGeoMatrix;
			OldGeoMatrix = oldGeoMatrix;
		}
	}
}
