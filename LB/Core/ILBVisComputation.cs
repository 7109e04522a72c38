/*
 * Declares the drawing side of a simulation: flag enums for the quantity to show, the display
 * layers and the vector colouring, and an interface that paints vectors, fields and isolines for a
 * cell range into a Graphics through a world-to-panel transform and raises ValuesChanged.
 */
using System;
using System.Drawing;

using FlowSim.Geometries;

namespace FlowSim.LB.Core
{
    [Flags]
    public enum SimTypeFlags
    {
        Press = 0x1,
        VelAbs = 0x2,
        VelX = 0x4,
        VelY = 0x8,
		Vortex = 0x10
    }

    [Flags]
	public enum SimShowFlags
	{
		/// <summary>
		/// None is zero, so showing no layer is a valid combination of these flags.
		/// </summary>
		None		= 0x0,
		Vectors		= 0x1,
		Isolines	= 0x2,
		Field		= 0x4
	}

	[Flags]
    public enum SimVecTypeFlags
    {
        Black	= 0x1,
		Colored = 0x2
    }

	public interface ILBVisComputation
	{
		event ValuesChangedEventHandler ValuesChanged;

		void PaintVectors(int minX, int maxX, int minY, int maxY,
			int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel);
        void PaintColVectors(int minX, int maxX, int minY, int maxY,
            int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel);
		void PaintField(int minX, int maxX, int minY, int maxY,
			SimTypeFlags typeFlags, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel);
        void PaintIsolines(int minX, int maxX, int minY, int maxY, int numbIsos,
			SimTypeFlags typeFlags, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel);
	}
}
