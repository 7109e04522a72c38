/*
 * Draws simulation results onto a GDI+ Graphics for a window of grid indices: plain velocity
 * arrows, arrows coloured by speed, filled cells for one chosen scalar, and contour lines for that
 * scalar. Each painter reads the grid arrays through the virtual Ux, Uy and Rho properties and
 * takes node world coordinates and node types from GeoMatrix. It maps positions through
 * worldToPanel and turns values into colours with calcColor's blue-cyan-green-yellow-red ramp.
 * PaintColVectors, PaintField and PaintIsolines raise ValuesChanged with the range they scale to,
 * formatted to four decimals, so a subscriber can show it. PaintField and PaintIsolines catch any
 * exception and report it in a message box instead of passing it on.
 */
namespace FlowSim.LB {
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using FlowSim.Geometries;
	using FlowSim.LB.Core;

	public class LBVisComputationSafeRect:ILBVisComputation {
		/// <summary>
		/// Left null by the protected constructor, so a subclass built that way has to override Ux,
		/// Uy and Rho, or their default getters throw.
		/// </summary>
		private LBComputationSafeRect lbComputation;
    
		public event ValuesChangedEventHandler ValuesChanged;
    
		public 	LBVisComputationSafeRect(LBComputationSafeRect lbComp) {
			lbComputation = lbComp;
		}

		/// <summary>
		/// For subclasses that supply their own arrays through the overridden properties.
		/// </summary>
		protected LBVisComputationSafeRect() {
		}

		/// <summary>
		/// The fields drawn; the view of another solver on double[,] hands over its own.
		/// </summary>
		protected virtual double[,] Ux {
			get { return lbComputation.Ux; }
		}
		protected virtual double[,] Uy {
			get { return lbComputation.Uy; }
		}
		protected virtual double[,] Rho {
			get { return lbComputation.Rho; }
		}
                        
		protected void OnValuesChanged(ValuesChangedEventArgs ve) {
			if (ValuesChanged != null) {
				ValuesChanged(this, ve);
			}
		}
    
		/// <summary>
		/// Draws a gray arrow centred on each non-VOID node in the half-open window [minX,maxX) x
		/// [minY,maxY) whose velocity is not zero. The arrow reaches U*scaling to each side, so its
		/// full length is 2*|U|*scaling. The window must lie inside the grid arrays.
		/// </summary>
		public void PaintVectors(int minX, int maxX,int minY,int maxY, int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel){
			Pen pen=new Pen(Color.Gray);

			for (int i=minX;i<maxX;i++) {
				for (int j=minY;j<maxY;j++) {
					if (geoMatrix.Matrix[i,j,GMI.TYPE]!=NodeType.VOID){
						Geo2D p2=new Geo2D(geoMatrix.Matrix[i, j, GMI.XW],geoMatrix.Matrix[i, j, GMI.YW]);
						p2=p2 * worldToPanel;
                        
						if (Ux[i,j]!=0 || Uy[i,j]!=0 ) {
							double x1=p2.X-Ux[i,j]*scaling;
							// Uy enters with its sign flipped, unlike Ux. Example: p2=(50,50),
							// Ux=0.1, Uy=0.05, scaling=100 gives a tail at (40,55) and a tip at
							// (60,45).
							double y1=p2.Y-(-Uy[i,j]*scaling);
							double x2=p2.X+Ux[i,j]*scaling;
							double y2=p2.Y+(-Uy[i,j]*scaling);
							// Adding 0.5 and then truncating rounds positive coordinates to the
							// nearest pixel.
							g.DrawLine(pen,(int)(x1+0.5),(int)(y1+0.5),(int)(x2+0.5),(int)(y2+0.5));						
							// Each barb steps back a quarter of the shaft from the tip and
							// sideways a quarter, one to each side, so the barbs sit at 45
							// degrees. With the example shaft (20,-10) the barbs end at
							// (52.5,42.5) and (57.5,52.5).
							double x3=x2-0.25*(x2-x1)+0.25*(y2-y1);
							double y3=y2-0.25*(y2-y1)-0.25*(x2-x1);
							double x4=x2-0.25*(x2-x1)-0.25*(y2-y1);
							double y4=y2-0.25*(y2-y1)+0.25*(x2-x1);
							g.DrawLine(pen,(int)(x2+0.5),(int)(y2+0.5),(int)(x3+0.5),(int)(y3+0.5));
							g.DrawLine(pen,(int)(x2+0.5),(int)(y2+0.5),(int)(x4+0.5),(int)(y4+0.5));
						}
					}
				}		
			}	
			pen.Dispose();
		}
	
		/// <summary>
		/// Maps val to a colour by t=(val-minVal)/(maxVal-minVal): 0 is blue, 0.25 cyan, 0.5 green,
		/// 0.75 yellow and 1 red. Example: t=0.6 gives r=102, g=255, b=0. A maxVal below 1e-8 gives
		/// black for any val, including ranges that are wholly negative.
		/// </summary>
		private Color calcColor(double minVal, double maxVal, double val) {
			if (maxVal<0.00000001) {
				return Color.FromArgb(0,0,0);
			}
			// Raising maxVal to val sends values above the range to red rather than into the black
			// else branch.
			if (maxVal<val) maxVal=val;
			double t=(val-minVal)/(maxVal-minVal);
			int r=0;
			int g=0;
			int b=0;
		
			if (t<=0.25) {
				g=(int)(255*t/0.25);
				b=255;
				r=0;
			} else if (t<=0.5) {
				b=255-(int)(255*(t-0.25)/0.25);
				g=255;
				r=0;
			} else if (t<=0.75) {
				r=(int)(255*(t-0.5)/0.25);
				g=255;
				b=0;
			} else if (t<=1.0) {
				g=255-(int)(255*(t-0.75)/0.25);
				r=255;
				b=0;
			} else {
				r=0;
				g=0;
				b=0;
			}
			// A value below minVal gives a negative t, which lands in the first branch. Its
			// negative green is clamped here, so it shows as pure blue.
			r=r<0 ? 0 : r;
			g=g<0 ? 0 : g;
			b=b<0 ? 0 : b;
			r=r>255 ? 255 : r;
			g=g>255 ? 255 : g;
			b=b>255 ? 255 : b;
			return Color.FromArgb(r,g,b);
		}		
 
		/// <summary>
		/// Draws the same arrows as PaintVectors, coloured by speed on a scale from 0 to the
		/// largest speed on the grid.
		/// </summary>
		public void PaintColVectors(int minX, int maxX,int minY,int maxY, int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel){

			double max=0;
			// Scans every node of the whole grid, VOID ones included, not just the window, so the
			// colour scale stays the same while the view pans.
			for (int i=0;i<geoMatrix.SizeX;i++) {
				for (int j=0;j<geoMatrix.SizeY;j++) {
					double val=Math.Sqrt(Ux[i,j]*Ux[i,j]+Uy[i,j]*Uy[i,j]);
					max=(max<val) ? val : max;
				}
			}
			OnValuesChanged(new ValuesChangedEventArgs((0.0).ToString("f4"), max.ToString("f4")));

			Pen pen=new Pen(Color.Gray);

			for (int i=minX;i<maxX;i++) {
				for (int j=minY;j<maxY;j++) {
					if (geoMatrix.Matrix[i,j,GMI.TYPE]!=NodeType.VOID){
						Geo2D p2=new Geo2D(geoMatrix.Matrix[i, j, GMI.XW],geoMatrix.Matrix[i, j, GMI.YW]);
						p2=p2 * worldToPanel;
                        
						if (Ux[i,j]!=0 || Uy[i,j]!=0 ) {

							pen.Color=calcColor(0,max,Math.Sqrt(Ux[i,j]*Ux[i,j]+Uy[i,j]*Uy[i,j]));
							
							double x1=p2.X-Ux[i,j]*scaling;
							double y1=p2.Y-(-Uy[i,j]*scaling);
							double x2=p2.X+Ux[i,j]*scaling;
							double y2=p2.Y+(-Uy[i,j]*scaling);
							g.DrawLine(pen,(int)(x1+0.5),(int)(y1+0.5),(int)(x2+0.5),(int)(y2+0.5));						
							double x3=x2-0.25*(x2-x1)+0.25*(y2-y1);
							double y3=y2-0.25*(y2-y1)-0.25*(x2-x1);
							double x4=x2-0.25*(x2-x1)-0.25*(y2-y1);
							double y4=y2-0.25*(y2-y1)+0.25*(x2-x1);
							g.DrawLine(pen,(int)(x2+0.5),(int)(y2+0.5),(int)(x3+0.5),(int)(y3+0.5));
							g.DrawLine(pen,(int)(x2+0.5),(int)(y2+0.5),(int)(x4+0.5),(int)(y4+0.5));
						}
					}
				}		
			}	
			pen.Dispose();
		}

		/// <summary>
		/// Computes the scalar that typeFlags selects, takes its range over FLUID nodes, and fills
		/// a square of panel width w around each drawable node. Flags are tested in the order
		/// Vortex, Press, VelAbs, VelX, VelY, and the first one set wins.
		/// </summary>
		public void PaintField(int minX, int maxX,int minY,int maxY, SimTypeFlags typeFlags, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel){
			try {
				double max=-1.7e+308;
				double min=1.7e+308;

				double[,] vals=null;

				// Vorticity is computed only for interior nodes. The border row and column keep
				// the 0 of the new array.
				if ((typeFlags & (SimTypeFlags.Vortex))==SimTypeFlags.Vortex) {
					vals=new double[geoMatrix.SizeX,geoMatrix.SizeY];
					for (int i=1;i<geoMatrix.SizeX-1;i++) {
						for (int j=1;j<geoMatrix.SizeY-1;j++) {
							if (geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID) {
								double uyDiff;
								// This uses a central difference when both neighbours are
								// FLUID and a one-sided difference when only one is. With
								// neither, the derivative is 0. The result is dUy/dx - dUx/dy in
								// grid units.
								if (geoMatrix.Matrix[i+1,j,GMI.TYPE]==NodeType.FLUID && geoMatrix.Matrix[i-1,j,GMI.TYPE]==NodeType.FLUID) {
									uyDiff=0.5*(Uy[i+1,j]-Uy[i-1,j]);
								} else if (geoMatrix.Matrix[i+1,j,GMI.TYPE]==NodeType.FLUID && geoMatrix.Matrix[i-1,j,GMI.TYPE]!=NodeType.FLUID) {
									uyDiff=Uy[i+1,j]-Uy[i,j];
								} else if (geoMatrix.Matrix[i+1,j,GMI.TYPE]!=NodeType.FLUID  && geoMatrix.Matrix[i-1,j,GMI.TYPE]==NodeType.FLUID) {
									uyDiff=Uy[i,j]-Uy[i-1,j];
								} else  {
									uyDiff=0;
								}
								double uxDiff;
								if (geoMatrix.Matrix[i,j+1,GMI.TYPE]==NodeType.FLUID && geoMatrix.Matrix[i,j-1,GMI.TYPE]==NodeType.FLUID) {
									uxDiff=0.5*(Ux[i,j+1]-Ux[i,j-1]);
								} else if (geoMatrix.Matrix[i,j+1,GMI.TYPE]==NodeType.FLUID && geoMatrix.Matrix[i,j-1,GMI.TYPE]!=NodeType.FLUID) {
									uxDiff=Ux[i,j+1]-Ux[i,j];
								} else if (geoMatrix.Matrix[i,j+1,GMI.TYPE]!=NodeType.FLUID  && geoMatrix.Matrix[i,j-1,GMI.TYPE]==NodeType.FLUID) {
									uxDiff=Ux[i,j]-Ux[i,j-1];
								} else  {
									uxDiff=0;
								}
								// Example: Uy of 0.3 and 0.1 at the two FLUID x-neighbours gives
								// uyDiff=0.1. With only the upper y-neighbour FLUID,
								// Ux[i,j+1]-Ux[i,j]=0.05 gives uxDiff=0.05, so the value is 0.05.
								vals[i,j]=uyDiff-uxDiff;
								min=(vals[i,j]<min) ? vals[i,j] : min;
								max=(vals[i,j]>max) ? vals[i,j] : max;
							} else {
								vals[i,j]=0;
							}
						}
					}
				} else if ((typeFlags & (SimTypeFlags.Press))==SimTypeFlags.Press){
					// Uses the Rho array itself, not a copy. The range is built from Rho/3,
					// matching the factor applied when filling.
					vals=Rho;
					for (int i=0;i<geoMatrix.SizeX;i++) {
						for (int j=0;j<geoMatrix.SizeY;j++) {
							if (geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID) {
								if (0.333333333333333*vals[i,j]>max) {
									max=0.333333333333333*vals[i,j];
								}
								if (0.333333333333333*vals[i,j]<min) {
									min=0.333333333333333*vals[i,j];
								}
							}
						}
					}
				} else if ((typeFlags & (SimTypeFlags.VelAbs))==SimTypeFlags.VelAbs){					
					// Speed is stored for every node, but only FLUID nodes widen the range.
					vals=new double[geoMatrix.SizeX,geoMatrix.SizeY];
					for (int i=0;i<geoMatrix.SizeX;i++) {
						for (int j=0;j<geoMatrix.SizeY;j++) {
							vals[i,j]=Math.Sqrt(Ux[i,j]*Ux[i,j]+Uy[i,j]*Uy[i,j]);
							if ((geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID)) {
								max=(vals[i,j]>max) ? vals[i,j] : max;
								min=(vals[i,j]<min) ? vals[i,j] : min;
							}
						}
					}				
				} else if ((typeFlags & (SimTypeFlags.VelX))==SimTypeFlags.VelX){					
					vals=Ux;
					for (int i=0;i<geoMatrix.SizeX;i++) {
						for (int j=0;j<geoMatrix.SizeY;j++) {
							if ((geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID)) {
								max=(vals[i,j]>max) ? vals[i,j] : max;
								min=(vals[i,j]<min) ? vals[i,j] : min;
							}
						}
					}
				} else if ((typeFlags & (SimTypeFlags.VelY))==SimTypeFlags.VelY){						
					vals=Uy;
					for (int i=0;i<geoMatrix.SizeX;i++) {
						for (int j=0;j<geoMatrix.SizeY;j++) {
							if ((geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID)) {
								max=(vals[i,j]>max) ? vals[i,j] : max;
								min=(vals[i,j]<min) ? vals[i,j] : min;
							}
						}
					}
				}

				// w is the panel spacing between the nodes at minX and minX+1 plus one pixel, so
				// neighbouring squares overlap instead of leaving gaps. The same w serves every
				// cell, and it stays 0 when the window has no width.
				double w=0;
				double w2=0;
				if (maxX-minX!=0) {
					Geo2D p5=new Geo2D(geoMatrix.Matrix[minX, minY, GMI.XW],geoMatrix.Matrix[minX, minY, GMI.YW]);
					p5=p5 * worldToPanel;

					Geo2D p6=new Geo2D(geoMatrix.Matrix[minX+1, minY, GMI.XW],geoMatrix.Matrix[minX+1, minY, GMI.YW]);
					p6=p6 * worldToPanel;

					w=Math.Abs(p6.X-p5.X)+1;
					w2=w/2;
				}

				
				// A flat field draws nothing and raises no event.
				if (Math.Abs(max-min)<0.0000000001) {
					return;
				}
				else {
					OnValuesChanged(new ValuesChangedEventArgs(min.ToString("f4"), max.ToString("f4")));
				}

				double factor=1;
				// The 1/3 factor applies only when Press is set and Vortex is not, the same case
				// whose range was built from Rho/3.
				if ((typeFlags & (SimTypeFlags.Press|SimTypeFlags.Vortex))==SimTypeFlags.Press){
					factor=0.333333333333333;
				}
				
				SolidBrush brush=new SolidBrush(Color.Red);
				// The outermost row and column of the window are not filled.
				for (int i=minX+1;i<maxX-1;i++) {
					for (int j=minY+1;j<maxY-1;j++) {
						// Every node except VOID and SOLID is filled, including non-FLUID
						// interior nodes whose values were left out of the range.
						if (geoMatrix.Matrix[i,j,GMI.TYPE]!=NodeType.VOID && geoMatrix.Matrix[i, j, GMI.TYPE]!=NodeType.SOLID) {
							Geo2D p2=new Geo2D(geoMatrix.Matrix[i, j, GMI.XW],geoMatrix.Matrix[i, j, GMI.YW]);
							p2=p2 * worldToPanel;
							brush.Color=calcColor(min,max,factor*vals[i,j]);
							g.FillRectangle(brush,(float)(p2.X-w2),(float)(p2.Y-w2),(float) w,(float) w);
						}
					}
				}										
				brush.Dispose();
			}
			catch (Exception ex) {
				MessageBox.Show("LBVisComputation.PaintIsolines()\n\n"+ex.Message,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Builds the same values and range as PaintField, then places numbIsos evenly spaced
		/// levels from min to max. It splits each grid cell into two triangles and draws, for every
		/// level crossing a triangle, a segment between the two points where that level cuts its
		/// edges.
		/// </summary>
		public void PaintIsolines(int minX, int maxX,int minY,int maxY, int numbIsos, SimTypeFlags typeFlags, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel){
			try {
				double max=-1.7e+308;
				double min=1.7e+308;

				double[,] vals=null;

				if ((typeFlags & (SimTypeFlags.Vortex))==SimTypeFlags.Vortex) {
					vals=new double[geoMatrix.SizeX,geoMatrix.SizeY];
					for (int i=1;i<geoMatrix.SizeX-1;i++) {
						for (int j=1;j<geoMatrix.SizeY-1;j++) {
							if (geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID) {
								double uyDiff;
								if (geoMatrix.Matrix[i+1,j,GMI.TYPE]==NodeType.FLUID && geoMatrix.Matrix[i-1,j,GMI.TYPE]==NodeType.FLUID) {
									uyDiff=0.5*(Uy[i+1,j]-Uy[i-1,j]);
								} else if (geoMatrix.Matrix[i+1,j,GMI.TYPE]==NodeType.FLUID && geoMatrix.Matrix[i-1,j,GMI.TYPE]!=NodeType.FLUID) {
									uyDiff=Uy[i+1,j]-Uy[i,j];
								} else if (geoMatrix.Matrix[i+1,j,GMI.TYPE]!=NodeType.FLUID  && geoMatrix.Matrix[i-1,j,GMI.TYPE]==NodeType.FLUID) {
									uyDiff=Uy[i,j]-Uy[i-1,j];
								} else  {
									uyDiff=0;
								}
								double uxDiff;
								if (geoMatrix.Matrix[i,j+1,GMI.TYPE]==NodeType.FLUID && geoMatrix.Matrix[i,j-1,GMI.TYPE]==NodeType.FLUID) {
									uxDiff=0.5*(Ux[i,j+1]-Ux[i,j-1]);
								} else if (geoMatrix.Matrix[i,j+1,GMI.TYPE]==NodeType.FLUID && geoMatrix.Matrix[i,j-1,GMI.TYPE]!=NodeType.FLUID) {
									uxDiff=Ux[i,j+1]-Ux[i,j];
								} else if (geoMatrix.Matrix[i,j+1,GMI.TYPE]!=NodeType.FLUID  && geoMatrix.Matrix[i,j-1,GMI.TYPE]==NodeType.FLUID) {
									uxDiff=Ux[i,j]-Ux[i,j-1];
								} else  {
									uxDiff=0;
								}
								vals[i,j]=uyDiff-uxDiff;
								min=(vals[i,j]<min) ? vals[i,j] : min;
								max=(vals[i,j]>max) ? vals[i,j] : max;
							} else {
								vals[i,j]=0;
							}
						}
					}
				} else if ((typeFlags & (SimTypeFlags.Press))==SimTypeFlags.Press){
					vals=Rho;
					for (int i=0;i<geoMatrix.SizeX;i++) {
						for (int j=0;j<geoMatrix.SizeY;j++) {
							if (geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID) {
								if (0.333333333333333*vals[i,j]>max) {
									max=0.333333333333333*vals[i,j];
								}
								if (0.333333333333333*vals[i,j]<min) {
									min=0.333333333333333*vals[i,j];
								}
							}
						}
					}
				} else if ((typeFlags & (SimTypeFlags.VelAbs))==SimTypeFlags.VelAbs){					
					vals=new double[geoMatrix.SizeX,geoMatrix.SizeY];
					for (int i=0;i<geoMatrix.SizeX;i++) {
						for (int j=0;j<geoMatrix.SizeY;j++) {
							vals[i,j]=Math.Sqrt(Ux[i,j]*Ux[i,j]+Uy[i,j]*Uy[i,j]);
							if ((geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID)) {
								max=(vals[i,j]>max) ? vals[i,j] : max;
								min=(vals[i,j]<min) ? vals[i,j] : min;
							}
						}
					}				
				} else if ((typeFlags & (SimTypeFlags.VelX))==SimTypeFlags.VelX){					
					vals=Ux;
					for (int i=0;i<geoMatrix.SizeX;i++) {
						for (int j=0;j<geoMatrix.SizeY;j++) {
							if ((geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID)) {
								max=(vals[i,j]>max) ? vals[i,j] : max;
								min=(vals[i,j]<min) ? vals[i,j] : min;
							}
						}
					}
				} else if ((typeFlags & (SimTypeFlags.VelY))==SimTypeFlags.VelY){						
					vals=Uy;
					for (int i=0;i<geoMatrix.SizeX;i++) {
						for (int j=0;j<geoMatrix.SizeY;j++) {
							if ((geoMatrix.Matrix[i,j,GMI.TYPE]==NodeType.FLUID)) {
								max=(vals[i,j]>max) ? vals[i,j] : max;
								min=(vals[i,j]<min) ? vals[i,j] : min;
							}
						}
					}
				}
				// Unlike PaintField, the range is reported before the flat-field check, so it is
				// sent even when no lines are drawn.
				OnValuesChanged(new ValuesChangedEventArgs(min.ToString("f4"), max.ToString("f4")));

				// Example: min=0, max=1 and numbIsos=5 give a spacing of 0.25 and levels 0, 0.25,
				// 0.5, 0.75 and 1.
				double isoRange=(max-min)/(numbIsos-1);
				double[] isos=new double[numbIsos];
				for (int i=0;i<numbIsos;i++) {
					isos[i]=min+isoRange*i;
				}
				double isoMin=min;

				if (Math.Abs(max-min)<0.0000000001 || Math.Abs(isoRange)<0.0000000001) {
					return;
				}

				bool hit;
				
				Pen pen=new Pen(Color.Gray);

				// Where the grid has room, widens the window by one on each side. The loop below
				// then still starts at the original minX and reaches cells whose i+1 or j+1 corner
				// lies one past the window, without going outside the grid.
				if (minX-1>=0) {
					minX--;
				}
				if (maxX+1<=geoMatrix.SizeX) {
					maxX++;
				}
				if (minY-1>=0) {
					minY--;
				}
				if (maxY+1<=geoMatrix.SizeY) {
					maxY++;
				}

				for (int i=minX+1;i<maxX-1;i++) {
					for (int j=minY+1;j<maxY-1;j++) {
						//ueber beide Dreiecksflaechen gehen						
						for (int k=1;k<3;k++) {
						  //Indizierung der Dreiecksmatrix	
						  int i1,j1,i2,j2,i3,j3;
							// k=1 is the triangle (i,j),(i+1,j),(i,j+1); k=2 is the other half of
							// the cell, (i+1,j),(i,j+1),(i+1,j+1), which shares its diagonal.
							if (k==1) {
								i1=i; j1=j; i2=i+1; j2=j; i3=i; j3=j+1;
							} else {
									i1=i+1; j1=j; i2=i; j2=j+1;  i3=i+1; j3=j+1;
							}
							// Only triangles whose three corners are all FLUID get
							// contours.
							if      (geoMatrix.Matrix[i1, j1, GMI.TYPE]==NodeType.FLUID && 
									geoMatrix.Matrix[i2, j2, GMI.TYPE]==NodeType.FLUID && 
									geoMatrix.Matrix[i3, j3, GMI.TYPE]==NodeType.FLUID){
								double x1=geoMatrix.Matrix[i1, j1, GMI.XW];
								double y1=geoMatrix.Matrix[i1, j1, GMI.YW];
								double x2=geoMatrix.Matrix[i2, j2, GMI.XW];
								double y2=geoMatrix.Matrix[i2, j2, GMI.YW];
								double x3=geoMatrix.Matrix[i3, j3, GMI.XW];
								double y3=geoMatrix.Matrix[i3, j3, GMI.YW];
								double c1;
								double c2;
								double c3;
								if ((typeFlags & (SimTypeFlags.Press|SimTypeFlags.Vortex))==SimTypeFlags.Press){
                                    c1=0.333333333333333*vals[i1, j1];
                                    c2=0.333333333333333*vals[i2, j2];
                                    c3=0.333333333333333*vals[i3, j3];							
								} else {
									c1=vals[i1, j1];
                                    c2=vals[i2, j2];
                                    c3=vals[i3, j3];							
								}

								double cMin;
								if(c1<c2) {
									cMin=c1;
								} else {
									cMin=c2;
								}
								if(c3<cMin) {
									cMin=c3;
								}

								double cMax;
								if (c2>c1) {
									cMax=c2;
								} else {
									cMax=c1;
								}
								if (c3>cMax) {
									cMax=c3;
								}
								// A triangle with equal corner values has no level running through
								// it.
								if (Math.Abs(cMin-cMax)<0.0000000001) {
									continue;
								}

								// minIso is the index of the first level above cMin, and maxIso
								// the last level not above cMax. Example: levels 0.25 apart from 0
								// with cMin=0.3 and cMax=0.6 give minIso=(int)(1.2+1)=2 and
								// maxIso=(int)2.4=2, so only level 0.5 is drawn.
								int minIso;
								if (cMin>isoMin) {
									minIso=(int)((cMin-isoMin)/isoRange+1);
								} else {
									minIso=(int)((cMin-isoMin)/isoRange);
								}
								
								int maxIso;
								if (cMax<isoMin) {
									maxIso=(int)((cMax-isoMin)/isoRange-1);
								} else {
									maxIso=(int)((cMax-isoMin)/isoRange);
								}
								
								if (minIso<0 || maxIso>numbIsos) {
									continue;
								}

								for (int k1=minIso;k1<=maxIso;k1++) {
									pen.Color=calcColor(min,max,isos[k1]);
									// tx, ty and tz are the fractions along edges 2-3, 3-1 and 1-2
									// where the level meets. A level crossing the triangle has two
									// of them strictly between 0 and 1. Example: c1=0, c2=1,
									// c3=0.4 at level 0.5 give tx=0.833, ty=-0.25 and tz=0.5, so
									// edges 2-3 and 1-2 are used. An edge with equal end values
									// divides by zero, giving an infinity or NaN that fails these
									// tests.
									double tx=(isos[k1]-c2)/(c3-c2);
									double ty=(isos[k1]-c3)/(c1-c3);
									double tz=(isos[k1]-c1)/(c2-c1);
									hit=false;
									double x1h=0;
									double y1h=0;
									double x2h=0;
									double y2h=0;
									if (tx>0 && tx<1 && ty>0 && ty<1) {
										x1h=x2+ tx*(x3-x2);
										y1h=y2+ tx*(y3-y2);
										x2h=x3+ ty*(x1-x3);
										y2h=y3+ ty*(y1-y3);
										hit=true;
									}
									else if (tx>0 && tx<1 && tz>0 && tz<1) {
										x1h=x2+ tx*(x3-x2);
										y1h=y2+ tx*(y3-y2);
										x2h=x1+ tz*(x2-x1);
										y2h=y1+ tz*(y2-y1);
										hit=true;
									}
									else if (ty>0 && ty<1 && tz>0 && tz<1) {
										x1h=x3+ ty*(x1-x3);
										y1h=y3+ ty*(y1-y3);
										x2h=x1+ tz*(x2-x1);
										y2h=y1+ tz*(y2-y1);
										hit=true;
									}
									if (hit) {										
										// Crossing points are interpolated in world coordinates
										// and only then mapped to the panel.
										Geo2D p1=worldToPanel*new Geo2D(x1h, y1h);
										Geo2D p2=worldToPanel*new Geo2D(x2h, y2h);
										g.DrawLine(pen, (float)(p1.X), (float)(p1.Y),(float)(p2.X), (float)(p2.Y));
									}
				
								}
							}
						}	
					}		
				}	
				pen.Dispose();
			}
			catch (Exception ex) {
				// An exception ends the drawing at the point where it was thrown.
				MessageBox.Show("LBVisComputation.PaintIsolines()\n\n"+ex.Message,"Fehler",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}
	}
}
