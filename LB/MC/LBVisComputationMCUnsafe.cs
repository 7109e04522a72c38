/*
 * Draws an LBComputationMCUnsafe's fields onto a Graphics surface as arrows, filled squares or
 * contour lines. The data is read through overridable pointer properties. Each painter works on a
 * node window, maps node world positions from the geometry matrix to panel pixels with
 * worldToPanel, and colours values on calcColor's blue-to-red scale. The coloured painters
 * announce the range they scale to through ValuesChanged. The field and contour painters share
 * values(), which builds the chosen scalar grid and its fluid range, and they show any exception
 * in a message box instead of passing it on.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using FlowSim.LB.Core;
using FlowSim.Geometries;


namespace FlowSim.LB.MC
{
	public class LBVisComputationMCUnsafe : ILBVisComputation
	{
		LBComputationMCUnsafe lbComputation;
		
		public LBVisComputationMCUnsafe(LBComputationMCUnsafe lbComp)
		{
			ValuesChanged= null;
			lbComputation= lbComp;
		}
		
		protected void OnValuesChanged(ValuesChangedEventArgs ve)
		{
			if (ValuesChanged != null)
			{
				ValuesChanged(this, ve);
			}
		}
						
		/// <summary>
		/// Four equal quarters of the range run blue to cyan, cyan to green, green to yellow and
		/// yellow to red. For a relative value of 0.375, blue is 255 minus 127, so 128, with green
		/// at 255. A value above maxVal raises maxVal and so draws pure red. A value below minVal
		/// goes negative and is clamped to pure blue. A near-zero maxVal, or a relative value past
		/// every branch, gives black.
		/// </summary>
		Color calcColor(double minVal, double maxVal, double val)
		{
			if (maxVal < 0.00000001)
				return Color.FromArgb(0,0,0);
			
			if (maxVal < val)
				maxVal= val;
			
			int iR, iB, iG;
			double relVal;
			relVal = (val - minVal)/(maxVal - minVal);
			if (relVal <= 0.25)
			{
				iB= 255;
				iG= (int)(relVal*4*255);
				iR= 0;
			}
			else 
				if (relVal <= 0.5)
			{
				iB= 255-(int)((relVal-0.25)*4*255);
				iG= 255;
				iR= 0;
			}
			else
			if (relVal <= 0.75)
			{
				iB= 0;
				iG= 255;
				iR= (int)((relVal-0.5)*4*255);
			}
			else
			if (relVal <= 1.00)
			{
				iB= 0;
				iG= 255-(int)((relVal-0.75)*4*255);
				iR= 255;
			}
            else
			{
				iB= 0;
				iG= 0;
				iR= 0;
			}
			if (iR < 0) iR= 0;
			if (iG < 0) iG= 0;
			if (iB < 0) iB= 0;
			if (iR > 255)
				iR= 255;
			if (iG > 255)
				iG= 255;
			if (iB > 255)
				iB= 255;
			return Color.FromArgb(iR, iG, iB);
		}

		public virtual event ValuesChangedEventHandler ValuesChanged;

		/// <summary>
		/// The fields drawn; a view of another computation on the same kind of arrays overrides
		/// them.
		/// </summary>
		protected virtual unsafe double** Rho { get { return lbComputation.Rho; } }
		protected virtual unsafe double** Ux { get { return lbComputation.Ux; } }
		protected virtual unsafe double** Uy { get { return lbComputation.Uy; } }

		public virtual void PaintVectors(int minX, int maxX, int minY, int maxY, int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel)
		{
			paintVectors(minX, maxX, minY, maxY, scaling, geoMatrix, g, worldToPanel, false);
		}

		public virtual void PaintColVectors(int minX, int maxX, int minY, int maxY, int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel)
		{
			paintVectors(minX, maxX, minY, maxY, scaling, geoMatrix, g, worldToPanel, true);
		}

		/// <summary>
		/// Arrows centred on the nodes, 2*scaling*|u| pixels long, Uy negated for the panel's
		/// downward y. Coloured arrows take their colour from the speed over the whole grid, whose
		/// range 0..max is reported.
		/// </summary>
		unsafe void paintVectors(int minX, int maxX, int minY, int maxY, int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel, bool colored)
		{
			double** ux= Ux;
			double** uy= Uy;
			double max= 0;
			// The maximum speed covers the whole grid, so colours stay comparable when only a
			// window is drawn.
			if (colored)
			{
				for(int i= 0; i<geoMatrix.SizeX; i++)
					for(int j= 0; j<geoMatrix.SizeY; j++)
						max= Math.Max(max, Math.Sqrt(ux[i][j]*ux[i][j]+uy[i][j]*uy[i][j]));
				OnValuesChanged(new ValuesChangedEventArgs((0.0).ToString("f4"), max.ToString("f4")));
			}
			Pen pen= new Pen(Color.Gray);
			for(int i= minX; i<maxX; i++)
				for(int j= minY; j<maxY; j++)
				{
					// Void nodes and nodes at rest get no arrow.
					if (geoMatrix.Matrix[i, j, GMI.TYPE] == NodeType.VOID || (ux[i][j] == 0 && uy[i][j] == 0))
						continue;
					Geo2D p= new Geo2D(geoMatrix.Matrix[i, j, GMI.XW], geoMatrix.Matrix[i, j, GMI.YW]) * worldToPanel;
					if (colored)
						pen.Color= calcColor(0, max, Math.Sqrt(ux[i][j]*ux[i][j]+uy[i][j]*uy[i][j]));
					// The line runs from p minus u·scaling to p plus u·scaling, so its midpoint
					// sits on the node.
					double x1= p.X-ux[i][j]*scaling;
					double y1= p.Y+uy[i][j]*scaling;
					double x2= p.X+ux[i][j]*scaling;
					double y2= p.Y-uy[i][j]*scaling;
					g.DrawLine(pen, (int)(x1+0.5), (int)(y1+0.5), (int)(x2+0.5), (int)(y2+0.5));
					// Two head strokes go back a quarter of the arrow length from the tip, each
					// turned a quarter length to one side, which puts them 45 degrees off the
					// shaft.
					g.DrawLine(pen, (int)(x2+0.5), (int)(y2+0.5), (int)(x2-0.25*(x2-x1)+0.25*(y2-y1)+0.5), (int)(y2-0.25*(y2-y1)-0.25*(x2-x1)+0.5));
					g.DrawLine(pen, (int)(x2+0.5), (int)(y2+0.5), (int)(x2-0.25*(x2-x1)-0.25*(y2-y1)+0.5), (int)(y2-0.25*(y2-y1)+0.25*(x2-x1)+0.5));
				}
			pen.Dispose();
		}

		/// <summary>
		/// The quantity chosen by typeFlags on the whole grid (vorticity first, then density as
		/// rho/3, speed, Ux, Uy); min and max are taken over the fluid nodes.
		/// </summary>
		unsafe double[,] values(SimTypeFlags typeFlags, GeoMatrix geoMatrix, out double min, out double max)
		{
			double** rho= Rho;
			double** ux= Ux;
			double** uy= Uy;
			int nx= geoMatrix.SizeX, ny= geoMatrix.SizeY;
			double[,] vals= new double[nx, ny];
			min= 1.7e+308;
			max= -1.7e+308;
			for(int i= 0; i<nx; i++)
				for(int j= 0; j<ny; j++)
				{
					// Vorticity is duy/dx minus dux/dy. For example, uy 0.2 to the right, 0 to the
					// left and equal ux above and below give 0.1. Border and non-fluid nodes are
					// skipped and keep 0, so they never enter min or max.
					if ((typeFlags & SimTypeFlags.Vortex) == SimTypeFlags.Vortex)
					{
						// zentrale Differenz zwischen zwei Fluidnachbarn, sonst einseitig, sonst 0
						if (i == 0 || j == 0 || i == nx-1 || j == ny-1 || geoMatrix.Matrix[i, j, GMI.TYPE] != NodeType.FLUID)
							continue;
						bool r= geoMatrix.Matrix[i+1, j, GMI.TYPE] == NodeType.FLUID, l= geoMatrix.Matrix[i-1, j, GMI.TYPE] == NodeType.FLUID;
						bool o= geoMatrix.Matrix[i, j+1, GMI.TYPE] == NodeType.FLUID, u= geoMatrix.Matrix[i, j-1, GMI.TYPE] == NodeType.FLUID;
						double uyDiff= (r && l) ? 0.5*(uy[i+1][j]-uy[i-1][j]) : r ? uy[i+1][j]-uy[i][j] : l ? uy[i][j]-uy[i-1][j] : 0;
						double uxDiff= (o && u) ? 0.5*(ux[i][j+1]-ux[i][j-1]) : o ? ux[i][j+1]-ux[i][j] : u ? ux[i][j]-ux[i][j-1] : 0;
						vals[i, j]= uyDiff-uxDiff;
					}
					else if ((typeFlags & SimTypeFlags.Press) == SimTypeFlags.Press)
						vals[i, j]= 0.333333333333333*rho[i][j];
					else if ((typeFlags & SimTypeFlags.VelAbs) == SimTypeFlags.VelAbs)
						vals[i, j]= Math.Sqrt(ux[i][j]*ux[i][j]+uy[i][j]*uy[i][j]);
					else if ((typeFlags & SimTypeFlags.VelX) == SimTypeFlags.VelX)
						vals[i, j]= ux[i][j];
					else if ((typeFlags & SimTypeFlags.VelY) == SimTypeFlags.VelY)
						vals[i, j]= uy[i][j];
					// Only fluid nodes set the range, so walls and inlets cannot stretch the
					// colour scale.
					if (geoMatrix.Matrix[i, j, GMI.TYPE] == NodeType.FLUID)
					{
						min= Math.Min(min, vals[i, j]);
						max= Math.Max(max, vals[i, j]);
					}
				}
			return vals;
		}

		/// <summary>
		/// Fills a square of one node spacing around every node but walls and type 4, leaving the
		/// window's edge nodes out. A flat field draws nothing and reports no range.
		/// </summary>
		public virtual void PaintField(int minX, int maxX, int minY, int maxY, SimTypeFlags typeFlags, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel)
		{
			try
			{
				double min, max;
				double[,] vals= values(typeFlags, geoMatrix, out min, out max);
				// Equal min and max would divide by zero in calcColor.
				if (Math.Abs(max-min) < 0.0000000001)
					return;
				OnValuesChanged(new ValuesChangedEventArgs(min.ToString("f4"), max.ToString("f4")));
				double w= 0;
				// The square's side is the panel distance between the first two columns plus one
				// pixel, so neighbouring squares overlap instead of leaving gaps; a one-column
				// window gives side 0.
				if (maxX-minX != 0)
				{
					Geo2D p5= new Geo2D(geoMatrix.Matrix[minX, minY, GMI.XW], geoMatrix.Matrix[minX, minY, GMI.YW]) * worldToPanel;
					Geo2D p6= new Geo2D(geoMatrix.Matrix[minX+1, minY, GMI.XW], geoMatrix.Matrix[minX+1, minY, GMI.YW]) * worldToPanel;
					w= Math.Abs(p6.X-p5.X)+1;
				}
				SolidBrush brush= new SolidBrush(Color.Red);
				for(int i= minX+1; i<maxX-1; i++)
					for(int j= minY+1; j<maxY-1; j++)
						if (geoMatrix.Matrix[i, j, GMI.TYPE] != NodeType.VOID && geoMatrix.Matrix[i, j, GMI.TYPE] != NodeType.SOLID)
						{
							Geo2D p= new Geo2D(geoMatrix.Matrix[i, j, GMI.XW], geoMatrix.Matrix[i, j, GMI.YW]) * worldToPanel;
							brush.Color= calcColor(min, max, vals[i, j]);
							g.FillRectangle(brush, (float)(p.X-w/2), (float)(p.Y-w/2), (float)w, (float)w);
						}
				brush.Dispose();
			}
			catch(Exception ex)
			{
				MessageBox.Show("LBVisComputation.PaintField()\n\n"+ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// numbIsos levels from min to max; each grid cell is split into two triangles along the
		/// diagonal from (i+1,j) to (i,j+1), and a level crossing two edges of a triangle whose
		/// corners are all fluid draws a segment between the crossings.
		/// </summary>
		public virtual void PaintIsolines(int minX, int maxX, int minY, int maxY, int numbIsos, SimTypeFlags typeFlags, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel)
		{
			try
			{
				double min, max;
				double[,] vals= values(typeFlags, geoMatrix, out min, out max);
				OnValuesChanged(new ValuesChangedEventArgs(min.ToString("f4"), max.ToString("f4")));
				// Levels are spaced so the first is min and the last is max: min 0, max 1 and 5
				// levels give 0, 0.25, 0.5, 0.75, 1.
				double isoRange= (max-min)/(numbIsos-1);
				if (Math.Abs(max-min) < 0.0000000001 || Math.Abs(isoRange) < 0.0000000001)
					return;
				// The window is widened by one node on each side and clamped to the grid, so the
				// loop, which stops one short of the upper bound to reach i+1 and j+1, still
				// covers the visible edge.
				minX= Math.Max(minX-1, 0);
				maxX= Math.Min(maxX+1, geoMatrix.SizeX);
				minY= Math.Max(minY-1, 0);
				maxY= Math.Min(maxY+1, geoMatrix.SizeY);
				Pen pen= new Pen(Color.Gray);
				int[] ci= new int[3], cj= new int[3];
				double[] c= new double[3];
				for(int i= minX+1; i<maxX-1; i++)
					for(int j= minY+1; j<maxY-1; j++)
						for(int k= 1; k<3; k++)
						{
							// k 1 is the triangle (i,j), (i+1,j), (i,j+1); k 2 is (i+1,j),
							// (i,j+1), (i+1,j+1).
							ci[0]= (k == 1) ? i : i+1; cj[0]= j;
							ci[1]= (k == 1) ? i+1 : i; cj[1]= (k == 1) ? j : j+1;
							ci[2]= (k == 1) ? i : i+1; cj[2]= j+1;
							bool fluid= true;
							for(int m= 0; m<3; m++)
							{
								fluid= fluid && geoMatrix.Matrix[ci[m], cj[m], GMI.TYPE] == NodeType.FLUID;
								c[m]= vals[ci[m], cj[m]];
							}
							double cLow= Math.Min(c[0], Math.Min(c[1], c[2]));
							double cHigh= Math.Max(c[0], Math.Max(c[1], c[2]));
							if (!fluid || cHigh-cLow < 0.0000000001)
								continue;
							// Only levels inside the corner range are tried: corners from 0.3 to
							// 0.6 with spacing 0.25 give first ceil(1.2) 2 and last floor(2.4) 2,
							// so only level 0.5.
							int first= (int)Math.Ceiling((cLow-min)/isoRange);
							int last= Math.Min((int)Math.Floor((cHigh-min)/isoRange), numbIsos-1);
							for(int l= Math.Max(first, 0); l<=last; l++)
							{
								double iso= min+isoRange*l;
								pen.Color= calcColor(min, max, iso);
								// Schnittpunkte auf den Kanten 0-1, 1-2, 2-0, nur im Innern
								Geo2D[] hits= new Geo2D[2];
								int h= 0;
								for(int m= 0; m<3 && h<2; m++)
								{
									int m2= (m+1)%3;
									double t= (iso-c[m])/(c[m2]-c[m]);
									// Only open crossings count, so a level exactly on a corner,
									// or along an edge with equal ends where t is infinite or
									// undefined, adds no hit.
									if (t > 0 && t < 1)
										hits[h++]= new Geo2D(geoMatrix.Matrix[ci[m], cj[m], GMI.XW]+t*(geoMatrix.Matrix[ci[m2], cj[m2], GMI.XW]-geoMatrix.Matrix[ci[m], cj[m], GMI.XW]),
											geoMatrix.Matrix[ci[m], cj[m], GMI.YW]+t*(geoMatrix.Matrix[ci[m2], cj[m2], GMI.YW]-geoMatrix.Matrix[ci[m], cj[m], GMI.YW]));
								}
								// Fewer than two crossings draw nothing.
								if (h == 2)
								{
									Geo2D p1= worldToPanel*hits[0];
									Geo2D p2= worldToPanel*hits[1];
									g.DrawLine(pen, (float)p1.X, (float)p1.Y, (float)p2.X, (float)p2.Y);
								}
							}
						}
				pen.Dispose();
			}
			catch(Exception ex)
			{
				MessageBox.Show("LBVisComputation.PaintIsolines()\n\n"+ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
