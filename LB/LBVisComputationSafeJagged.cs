/*
 * Draws the velocity and density arrays of an LBComputationSafeJagged onto a GDI+ Graphics surface
 * in four ways: plain arrows, arrows coloured by speed, colour-filled squares per node, and
 * contour lines of a chosen scalar. Every paint method takes a node index range, a GeoMatrix whose
 * per-node entries give the node type and world coordinates, and a world-to-panel transform that
 * places each node in pixels. Field and isoline painting first pick a scalar by flag order, find
 * its range over FLUID nodes, and report that range through ValuesChanged as four-decimal strings.
 * Colours come from calcColor, which maps a value within that range onto a
 * blue-cyan-green-yellow-red scale. Apart from the computation reference, no state is kept between
 * calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using FlowSim.Core;
using FlowSim.Geometries;
using FlowSim.LB.Core;
using System.Runtime.CompilerServices;

namespace FlowSim.LB 
{
    /**
     * This class draws the output from the LBComputation.
     */
    public class LBVisComputationSafeJagged : ILBVisComputation
    {
        /// <summary>
        /// Ux, Uy and Rho are read from this object at paint time and indexed [x][y], so each paint
        /// shows the arrays as they are at that moment.
        /// </summary>
        LBComputationSafeJagged lbComputation;
 
        public LBVisComputationSafeJagged(LBComputationSafeJagged lbComp)
        {
            this.lbComputation = lbComp;
        }

        /// <summary>
        /// Raised with the minimum and maximum of the displayed quantity, each formatted with four
        /// decimals.
        /// </summary>
        public event ValuesChangedEventHandler ValuesChanged;
        /// <summary>
        /// Invokes the handlers only when at least one is subscribed; with no subscribers the call
        /// does nothing.
        /// </summary>
        protected void OnValuesChanged(ValuesChangedEventArgs ve)
        {
            if(ValuesChanged != null)
                ValuesChanged(this, ve);
        }

        /// <summary>
        /// Draws one gray arrow per non-VOID node in the half-open range [minX,maxX) x [minY,maxY).
        /// Each arrow is centred on the node's panel position, and its shaft is 2*scaling times the
        /// local velocity. Nodes with zero velocity are skipped.
        /// </summary>
        public void PaintVectors(int minX, int maxX, int minY, int maxY,
            int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel)
        {
            Pen pen = new Pen(Color.Gray);
           
            for (int x = minX; x < maxX; ++x)
            {
                for (int y = minY; y < maxY; ++y)
                {
                    if(geoMatrix.Matrix[x,y,GMI.TYPE] != NodeType.VOID)
                    {
                        Geo2D geoWorld = new Geo2D(geoMatrix.Matrix[x, y, GMI.XW],
                            geoMatrix.Matrix[x, y, GMI.YW]);

                        Geo2D geoPanel = geoWorld * worldToPanel;

                        // Both components exactly zero means there is nothing to draw. A
                        // zero-length arrow would only collapse to a single point.
                        if(lbComputation.Ux[x][y] != 0.0f || lbComputation.Uy[x][y] != 0.0f)
                        {
                            // The shaft runs from centre minus u*scaling to centre plus u*scaling.
                            // Uy is negated, so a positive Uy points up on a panel whose y axis
                            // grows downward. For example, Ux=0.1, Uy=0 and scaling=20 give a
                            // 4-pixel shaft from x-2 to x+2.
                            double startX = geoPanel.X - lbComputation.Ux[x][y]*scaling;
                            double startY = geoPanel.Y - -lbComputation.Uy[x][y]*scaling;
                            double targetX = geoPanel.X + lbComputation.Ux[x][y]*scaling;
                            double targetY = geoPanel.Y + -lbComputation.Uy[x][y]*scaling;

                            // Each head stroke starts a quarter of the shaft back from the tip and
                            // is offset sideways by a quarter of the shaft. With start (0,0) and
                            // target (4,0), the left point is (3,-1) and the right point is (3,1).
                            double leftHeadX = targetX - 0.25f*(targetX - startX) + 0.25f*(targetY - startY);
                            double leftHeadY = targetY - 0.25f*(targetY - startY) - 0.25f*(targetX - startX);

                            double rightHeadX = targetX - 0.25f*(targetX - startX) - 0.25f*(targetY - startY);
                            double rightHeadY = targetY - 0.25f*(targetY - startY) + 0.25f*(targetX - startX);

                            // Adding 0.5 before the int cast rounds non-negative pixel coordinates
                            // to the nearest integer.
                            g.DrawLine(pen,
                                (int)(startX + 0.5), (int)(startY + 0.5),
                                (int)(targetX + 0.5), (int)(targetY + 0.5));

                            g.DrawLine(pen,
                                (int)(targetX + 0.5), (int)(targetY + 0.5),
                                (int)(leftHeadX + 0.5), (int)(leftHeadY + 0.5));

                            g.DrawLine(pen,
                                (int)(targetX + 0.5), (int)(targetY + 0.5),
                                (int)(rightHeadX + 0.5), (int)(rightHeadY + 0.5));
                        }

                    }
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Maps val to a colour by its position in [minVal,maxVal]. The ratio 0..0.25 runs blue to
        /// cyan, 0.25..0.5 cyan to green, 0.5..0.75 green to yellow, and 0.75..1 yellow to red. For
        /// example, min 0, max 1 and val 0.6 give a ratio of 0.6, so red is 255*0.1/0.25=102, green
        /// is 255 and blue is 0.
        /// </summary>
        private Color calcColor(double minVal, double maxVal, double val)
        {
            // A maximum below 1e-8 means no usable range, so the result is black without any
            // division.
            if(maxVal < 1e-8)
                return Color.FromArgb(0, 0, 0);
            
            // Raising maxVal to val keeps the ratio at or below 1 for values above the stated
            // maximum, so they show as full red.
            if (maxVal < val)
                maxVal = val;
            
            // If minVal equals maxVal, the ratio is not a finite number. A NaN ratio fails every
            // comparison below and ends in the black branch.
            double temp = (val - minVal)/(maxVal - minVal);
            int red = 0;
            int green = 0;
            int blue = 0;

            // A value below minVal gives a negative ratio. It lands here with a negative green,
            // which the clamps below raise to 0, leaving pure blue.
            if (temp <= 0.25)
            {
                green = (int)(255.0*temp/0.25);
                blue = 255;
                red = 0;
            }
            else if (temp <= 0.5)
            {
                blue = 255 - (int)(255.0*(temp - 0.25)/0.25);
                green = 255;
                red = 0;
            }
            else if (temp <= 0.75)
            {
                red = (int)(255.0*(temp - 0.50)/0.25);
                green = 255;
                blue = 0;
            }
            else if (temp <= 1.00)
            {
                green = 255 - (int)(255.0*(temp - 0.75)/0.25);
                red = 255;
                blue = 0;
            }
            else
            {
                red = 0;
                green = 0;
                blue = 0;
            }
            // Color.FromArgb throws for components outside 0..255, so all three are clamped before
            // the call.
            red = (red < 0 ? 0 : red);
            green = (green < 0 ? 0 : green);
            blue = (blue < 0 ? 0 : blue);
            red = (red > 255 ? 255 : red);
            green = (green > 255 ? 255 : green);
            blue = (blue > 255 ? 255 : blue);

            return Color.FromArgb(red, green, blue);
        }

        /// <summary>
        /// Works like PaintVectors, but each arrow's colour shows its speed relative to the largest
        /// speed in the whole grid. The scale's limits are reported through ValuesChanged before
        /// drawing.
        /// </summary>
        public void PaintColVectors(int minX, int maxX, int minY, int maxY,
            int scaling, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel)
        {
            double maxVelVal = 0;
            // The maximum speed is taken over every node of the grid, whatever its type or the
            // paint range, so the colour scale does not change when only part of the panel is
            // redrawn.
            for(int n = 0; n < geoMatrix.SizeX; ++n)
            {
                for(int m = 0; m < geoMatrix.SizeY; ++m)
                {
                    double val = Math.Sqrt(lbComputation.Ux[n][m]*lbComputation.Ux[n][m] + lbComputation.Uy[n][m]*lbComputation.Uy[n][m]);
                    maxVelVal = (maxVelVal < val ? val : maxVelVal);
                }
            }
            // The lower limit of the scale is always reported as 0.
            this.OnValuesChanged(new ValuesChangedEventArgs((0.0).ToString("f4"), (maxVelVal).ToString("f4")));
            
            Pen pen = new Pen(Color.Gray);
            for (int x = minX; x < maxX; ++x)
            {
                for (int y = minY; y < maxY; ++y)
                {
                    if(geoMatrix.Matrix[x,y,GMI.TYPE] != NodeType.VOID)
                    {
                        Geo2D geoWorld = new Geo2D(geoMatrix.Matrix[x, y, GMI.XW],
                            geoMatrix.Matrix[x, y, GMI.YW]);

                        Geo2D geoPanel = geoWorld * worldToPanel;

                        if(lbComputation.Ux[x][y] != 0.0f || lbComputation.Uy[x][y] != 0.0f)
                        {
                            // The colour is the speed sqrt(Ux^2+Uy^2) mapped into 0..maxVelVal. A
                            // zero maximum is never reached here, because an all-zero grid skips
                            // every node at the check above.
                            pen.Color = this.calcColor(0.0, 
                                maxVelVal, Math.Sqrt(lbComputation.Ux[x][y]*lbComputation.Ux[x][y] + lbComputation.Uy[x][y]*lbComputation.Uy[x][y]));

                            double startX = geoPanel.X - lbComputation.Ux[x][y]*scaling;
                            double startY = geoPanel.Y - -lbComputation.Uy[x][y]*scaling;
                            double targetX = geoPanel.X + lbComputation.Ux[x][y]*scaling;
                            double targetY = geoPanel.Y + -lbComputation.Uy[x][y]*scaling;

                            double leftHeadX = targetX - 0.25f*(targetX - startX) + 0.25f*(targetY - startY);
                            double leftHeadY = targetY - 0.25f*(targetY - startY) - 0.25f*(targetX - startX);

                            double rightHeadX = targetX - 0.25f*(targetX - startX) - 0.25f*(targetY - startY);
                            double rightHeadY = targetY - 0.25f*(targetY - startY) + 0.25f*(targetX - startX);

                            g.DrawLine(pen,
                                (int)(startX + 0.5), (int)(startY + 0.5),
                                (int)(targetX + 0.5), (int)(targetY + 0.5));

                            g.DrawLine(pen,
                                (int)(targetX + 0.5), (int)(targetY + 0.5),
                                (int)(leftHeadX + 0.5), (int)(leftHeadY + 0.5));

                            g.DrawLine(pen,
                                (int)(targetX + 0.5), (int)(targetY + 0.5),
                                (int)(rightHeadX + 0.5), (int)(rightHeadY + 0.5));
                        }

                    }
                }
            }
            pen.Dispose();
        }

        /// <summary>
        /// Fills a square around each non-VOID, non-SOLID node, coloured by the scalar chosen
        /// through typeFlags. The flags are tested in the order Vortex, Press, VelAbs, VelX, VelY,
        /// and the first set flag wins. The colour scale spans the minimum and maximum over FLUID
        /// nodes. Any exception is shown in a modal message box instead of propagating.
        /// </summary>
        public void PaintField(int minX, int maxX, int minY, int maxY,
            SimTypeFlags typeFlags, GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel)
        {
            try
            {
                double minVal = double.MaxValue;
                double maxVal = double.MinValue;
                // This ends up either as a new array or as a direct reference to Rho, Ux or Uy.
                // Nothing is written through the references.
                double[][] field = null;

                // Set values for matrix field to be vizualized
                if((typeFlags & SimTypeFlags.Vortex) == SimTypeFlags.Vortex)
                {
                    // Rows are allocated only for n from 1 to SizeX-2, so rows 0 and SizeX-1 stay
                    // null. The drawing loop later starts one node inside the range, which keeps
                    // it away from row 0 when minX is 0.
                    field = new double[geoMatrix.SizeX][];
                    // The outer ring is skipped because every difference below reads both
                    // neighbours in each direction.
                    for(int n = 1; n < geoMatrix.SizeX - 1; ++n)
                    {
                        field[n] = new double[geoMatrix.SizeY];
                        for(int m = 1; m < geoMatrix.SizeY - 1; ++m)
                        {
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                double dv_dx = 0.0;
                                double du_dy = 0.0;

                                // dv_dx uses a central difference when both x-neighbours are
                                // fluid, a one-sided difference when only one is, and 0 when
                                // neither is. For example, Uy[n+1]=0.3 and Uy[n-1]=0.1 give
                                // 0.5*(0.3-0.1)=0.1.
                                if(geoMatrix.Matrix[n+1,m,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[n-1,m,GMI.TYPE] == NodeType.FLUID) 
                                {
                                    dv_dx = 0.5*(lbComputation.Uy[n + 1][m] - lbComputation.Uy[n - 1][m]);
                                }
                                else if(geoMatrix.Matrix[n+1,m,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[n-1,m,GMI.TYPE] != NodeType.FLUID)
                                {
                                    dv_dx = lbComputation.Uy[n + 1][m] - lbComputation.Uy[n][m];
                                }
                                else if(geoMatrix.Matrix[n+1,m,GMI.TYPE] != NodeType.FLUID && geoMatrix.Matrix[n-1,m,GMI.TYPE] == NodeType.FLUID)
                                {
                                    dv_dx = lbComputation.Uy[n][m] - lbComputation.Uy[n - 1][m];
                                }
                                else
                                {
                                    dv_dx = 0.0;
                                }

                                // du_dy is chosen the same way, from the y-neighbours of Ux.
                                if(geoMatrix.Matrix[n,m+1,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[n,m-1,GMI.TYPE] == NodeType.FLUID) 
                                {
                                    du_dy = 0.5*(lbComputation.Ux[n][m + 1] - lbComputation.Ux[n][m - 1]);
                                }
                                else if(geoMatrix.Matrix[n,m+1,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[n,m-1,GMI.TYPE] != NodeType.FLUID)
                                {
                                    du_dy = lbComputation.Ux[n][m + 1] - lbComputation.Ux[n][m];
                                }
                                else if(geoMatrix.Matrix[n,m+1,GMI.TYPE] != NodeType.FLUID && geoMatrix.Matrix[n,m-1,GMI.TYPE] == NodeType.FLUID)
                                {
                                    du_dy = lbComputation.Ux[n][m] - lbComputation.Ux[n][m - 1];
                                }
                                else
                                {
                                    du_dy = 0.0;
                                }

                                // The displayed value is dv_dx - du_dy. Non-fluid interior nodes
                                // are set to 0 and do not take part in the range.
                                field[n][m] = dv_dx - du_dy;

                                minVal = (field[n][m] < minVal ? field[n][m] : minVal);
                                maxVal = (field[n][m] > maxVal ? field[n][m] : maxVal);
                            }
                            else
                            {
                                field[n][m] = 0.0;
                            }
                        }
                    }
                }
                else if((typeFlags & SimTypeFlags.Press) == SimTypeFlags.Press)
                {
                    // The range is taken over one third of Rho. The same factor is applied when
                    // colouring, so the colours and the reported limits agree.
                    field = lbComputation.Rho;

                    for(int n = 0; n < geoMatrix.SizeX; ++n)
                    {
                        for(int m = 0; m < geoMatrix.SizeY; ++m)
                        {
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                if((1.0/3.0 * field[n][m])  > maxVal)
                                    maxVal = (1.0/3.0 * field[n][m]);
                                if((1.0/3.0 * field[n][m])  < minVal)
                                    minVal = (1.0/3.0 * field[n][m]);
                            }
                        }
                    }
                }
                else if((typeFlags & SimTypeFlags.VelAbs) == SimTypeFlags.VelAbs)
                {
                    // Speed gets its own array, filled for every node. Only FLUID nodes set the
                    // range.
                    field = new double[geoMatrix.SizeX][];

                    for(int n = 0; n < geoMatrix.SizeX; ++n)
                    {
                        field[n] = new double[geoMatrix.SizeY];
                        for(int m = 0; m < geoMatrix.SizeY; ++m)
                        {
                            field[n][m] = Math.Sqrt(lbComputation.Ux[n][m]*lbComputation.Ux[n][m] + lbComputation.Uy[n][m]*lbComputation.Uy[n][m]);

                            // Non-fluid nodes still get a speed value, but they cannot widen the
                            // colour scale.
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                maxVal = (field[n][m] > maxVal ? field[n][m] : maxVal);
                                minVal = (field[n][m] < minVal ? field[n][m] : minVal);
                            }
                        }
                    }
                }
                else if((typeFlags & SimTypeFlags.VelX) == SimTypeFlags.VelX)
                {
                    // This is Ux itself, not a copy. The loop below only reads it.
                    field = lbComputation.Ux;

                    for(int n = 0; n < geoMatrix.SizeX; ++n)
                    {
                        for(int m = 0; m < geoMatrix.SizeY; ++m)
                        {
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                maxVal = (field[n][m] > maxVal ? field[n][m] : maxVal);
                                minVal = (field[n][m] < minVal ? field[n][m] : minVal);
                            }
                        }
                    }
                }
                else if((typeFlags & SimTypeFlags.VelY) == SimTypeFlags.VelY)
                {
                    field = lbComputation.Uy;

                    for(int n = 0; n < geoMatrix.SizeX; ++n)
                    {
                        for(int m = 0; m < geoMatrix.SizeY; ++m)
                        {
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                maxVal = (field[n][m] > maxVal ? field[n][m] : maxVal);
                                minVal = (field[n][m] < minVal ? field[n][m] : minVal);
                            }
                        }
                    }
                }

                // Calculate the with and the height of the colored rect
                double w = 0.0;
                double half = 0.0;
                // Square size is the panel distance between node (minX,minY) and node
                // (minX+1,minY), plus one pixel so neighbouring squares overlap instead of leaving
                // gaps. An empty x range leaves w at 0. This assumes the grid spacing is uniform
                // and minX+1 is a valid index.
                if(!(maxX - minX == 0))
                {
                    Geo2D geoWorld1 = new Geo2D(geoMatrix.Matrix[minX, minY, GMI.XW],
                        geoMatrix.Matrix[minX, minY, GMI.YW]);
                    Geo2D geoPanel1 = geoWorld1 * worldToPanel;

                    Geo2D geoWorld2 = new Geo2D(geoMatrix.Matrix[minX + 1, minY, GMI.XW],
                        geoMatrix.Matrix[minX + 1, minY, GMI.YW]);
                    Geo2D geoPanel2 = geoWorld2 * worldToPanel;

                    // half centres the square on the node's panel position.
                    w = Math.Abs(geoPanel2.X - geoPanel1.X) + 1.0;
                    half = w/2.0;
                }

                //Min and Max Values are the same => don't draw
                if (Math.Abs(maxVal - minVal) < 1e-10)
                    return;

                // Display min and max values in the ControlBox
                this.OnValuesChanged(new ValuesChangedEventArgs(minVal.ToString("f4"), maxVal.ToString("f4")));

                // Calculate values
                double factor = 1.0;
                // The code reaches here only when the range exceeds 1e-10 and ValuesChanged has
                // fired. The mask tests Press together with Vortex, so the 1/3 factor applies only
                // when Press is set without Vortex. With both flags set, the field is vorticity
                // and the factor stays 1.
                if((typeFlags & (SimTypeFlags.Press | SimTypeFlags.Vortex)) == SimTypeFlags.Press)
                    factor = 1.0/3.0;

                // Draw colored boxes
                Brush brush = new SolidBrush(Color.Red);
                // The outermost row and column of the requested range are not drawn.
                for(int x = minX + 1; x < maxX - 1; ++x)
                {
                    for(int y = minY + 1; y < maxY - 1; ++y)
                    {
                        // Both VOID and SOLID nodes are left unpainted, so other node types such
                        // as FLUID get coloured.
                        if(geoMatrix.Matrix[x,y,GMI.TYPE] != NodeType.VOID && geoMatrix.Matrix[x,y,GMI.TYPE] != NodeType.SOLID)
                        {
                            //Compute geometry of the polyonal element in Panel-Coordinates 
                            Geo2D geoWorldLeft = new Geo2D(geoMatrix.Matrix[x,y,GMI.XW],
                                geoMatrix.Matrix[x,y,GMI.YW]);
                            Geo2D geoPanelLeft = geoWorldLeft * worldToPanel;

                            (brush as SolidBrush).Color = calcColor(minVal, maxVal, factor * field[x][y]);

                            //Draw box
                            g.FillRectangle(brush, 
                                (float)(geoPanelLeft.X - half), (float)(geoPanelLeft.Y - half), (float)w, (float)w);
                        }
                    }
                }
                brush.Dispose();
            }
            catch(Exception e)
            {
                // The message box title is the German word for "error".
                MessageBox.Show("LBVisComputation.PaintIsolines()\n\n" + e.Message,
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Draws numbIsos evenly spaced contour levels of the scalar chosen by typeFlags, picked
        /// and ranged the same way as in PaintField. Each grid cell is split into two triangles of
        /// FLUID nodes, and the level is interpolated linearly along the triangle edges. Each
        /// segment is coloured by its level. Unlike PaintField, the range is reported before the
        /// flat-range check.
        /// </summary>
        public void PaintIsolines(int minX, int maxX, int minY, int maxY, int numbIsos, SimTypeFlags typeFlags,
            GeoMatrix geoMatrix, Graphics g, GeoTransformMatrix worldToPanel)
        {
            try
            {
                double minVal = double.MaxValue;
                double maxVal = double.MinValue;
                double[][] field = null;
                
                // Set values for matrix field to be vizualized
                if((typeFlags & SimTypeFlags.Vortex) == SimTypeFlags.Vortex)
                {
                    field = new double[geoMatrix.SizeX][];
                    for(int n = 1; n < geoMatrix.SizeX - 1; ++n)
                    {
                        field[n] = new double[geoMatrix.SizeY];
                        for(int m = 1; m < geoMatrix.SizeY - 1; ++m)
                        {
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                double dv_dx = 0.0;
                                double du_dy = 0.0;

                                if(geoMatrix.Matrix[n+1,m,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[n-1,m,GMI.TYPE] == NodeType.FLUID) 
                                {
                                    dv_dx = 0.5*(lbComputation.Uy[n + 1][m] - lbComputation.Uy[n - 1][m]);
                                }
                                else if(geoMatrix.Matrix[n+1,m,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[n-1,m,GMI.TYPE] != NodeType.FLUID)
                                {
                                    dv_dx = lbComputation.Uy[n + 1][m] - lbComputation.Uy[n][m];
                                }
                                else if(geoMatrix.Matrix[n+1,m,GMI.TYPE] != NodeType.FLUID && geoMatrix.Matrix[n-1,m,GMI.TYPE] == NodeType.FLUID)
                                {
                                    dv_dx = lbComputation.Uy[n][m] - lbComputation.Uy[n - 1][m];
                                }
                                else
                                {
                                    dv_dx = 0.0;
                                }

                                if(geoMatrix.Matrix[n,m+1,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[n,m-1,GMI.TYPE] == NodeType.FLUID) 
                                {
                                    du_dy = 0.5*(lbComputation.Ux[n][m + 1] - lbComputation.Ux[n][m - 1]);
                                }
                                else if(geoMatrix.Matrix[n,m+1,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[n,m-1,GMI.TYPE] != NodeType.FLUID)
                                {
                                    du_dy = lbComputation.Ux[n][m + 1] - lbComputation.Ux[n][m];
                                }
                                else if(geoMatrix.Matrix[n,m+1,GMI.TYPE] != NodeType.FLUID && geoMatrix.Matrix[n,m-1,GMI.TYPE] == NodeType.FLUID)
                                {
                                    du_dy = lbComputation.Ux[n][m] - lbComputation.Ux[n][m - 1];
                                }
                                else
                                {
                                    du_dy = 0.0;
                                }

                                field[n][m] = dv_dx - du_dy;

                                minVal = (field[n][m] < minVal ? field[n][m] : minVal);
                                maxVal = (field[n][m] > maxVal ? field[n][m] : maxVal);
                            }
                            else
                            {
                                field[n][m] = 0.0;
                            }
                        }
                    }
                }
                else if((typeFlags & SimTypeFlags.Press) == SimTypeFlags.Press)
                {
                    field = lbComputation.Rho;

                    for(int n = 0; n < geoMatrix.SizeX; ++n)
                    {
                        for(int m = 0; m < geoMatrix.SizeY; ++m)
                        {
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                if((1.0/3.0 * field[n][m])  > maxVal)
                                    maxVal = (1.0/3.0 * field[n][m]);
                                if((1.0/3.0 * field[n][m])  < minVal)
                                    minVal = (1.0/3.0 * field[n][m]);
                            }
                        }
                    }
                }
                else if((typeFlags & SimTypeFlags.VelAbs) == SimTypeFlags.VelAbs)
                {
                    field = new double[geoMatrix.SizeX][];

                    for(int n = 0; n < geoMatrix.SizeX; ++n)
                    {
                        field[n] = new double[geoMatrix.SizeY];
                        for(int m = 0; m < geoMatrix.SizeY; ++m)
                        {
                            field[n][m] = Math.Sqrt(lbComputation.Ux[n][m]*lbComputation.Ux[n][m] + lbComputation.Uy[n][m]*lbComputation.Uy[n][m]);

                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                maxVal = (field[n][m] > maxVal ? field[n][m] : maxVal);
                                minVal = (field[n][m] < minVal ? field[n][m] : minVal);
                            }
                        }
                    }
                }
                else if((typeFlags & SimTypeFlags.VelX) == SimTypeFlags.VelX)
                {
                    field = lbComputation.Ux;

                    for(int n = 0; n < geoMatrix.SizeX; ++n)
                    {
                        for(int m = 0; m < geoMatrix.SizeY; ++m)
                        {
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                maxVal = (field[n][m] > maxVal ? field[n][m] : maxVal);
                                minVal = (field[n][m] < minVal ? field[n][m] : minVal);
                            }
                        }
                    }
                }
                else if((typeFlags & SimTypeFlags.VelY) == SimTypeFlags.VelY)
                {
                    field = lbComputation.Uy;

                    for(int n = 0; n < geoMatrix.SizeX; ++n)
                    {
                        for(int m = 0; m < geoMatrix.SizeY; ++m)
                        {
                            if(geoMatrix.Matrix[n,m,GMI.TYPE] == NodeType.FLUID)
                            {
                                maxVal = (field[n][m] > maxVal ? field[n][m] : maxVal);
                                minVal = (field[n][m] < minVal ? field[n][m] : minVal);
                            }
                        }
                    }
                }
                // Display min and max values in the ControlBox
                this.OnValuesChanged(new ValuesChangedEventArgs(minVal.ToString("f4"), maxVal.ToString("f4")));

                // Calculate iso step and allocate and array for all iso values 
                double isoStep = (maxVal - minVal)/(numbIsos-1);
                // Levels run from minVal to maxVal inclusive. For example, min 0, max 1 and
                // numbIsos 5 give a step of 0.25 and levels 0, 0.25, 0.5, 0.75 and 1.
                double[] isoLines = new double[numbIsos];
                for (int i = 0; i < numbIsos; i ++)
                {
                    isoLines[i] = minVal + isoStep*i;
                }

                // Level indices for each triangle are counted from this value in units of isoStep.
                double startVal = minVal;

                //Min and Max Values are the same => don't draw
                if (Math.Abs(maxVal - minVal) < 1e-10 || Math.Abs(isoStep) < 1e-10)
                    return;

                bool isLine;
                // One pen is reused, and its colour is reset for every level drawn.
                Pen pen = new Pen(Color.Gray); 

                // Increase the interval by one, otherwise problems with the colored isolines at the clip-rect borders
                if(minX - 1 >= 0)
                    minX--;
                if(maxX + 1 <= geoMatrix.SizeX)
                    maxX++;
                if(minY - 1 >= 0)
                    minY--;
                if(maxY + 1 <= geoMatrix.SizeY)
                    maxY++;

                double lineStartX = 0.0;
                double lineStartY = 0.0;
                double lineEndX = 0.0;
                double lineEndY = 0.0;
                // The range was widened by one where the grid allows, and this loop stays one node
                // inside the widened range. The result is the original range, and x+1 and y+1 are
                // always valid indices.
                for(int x = minX + 1; x < maxX - 1; ++x)
                {
                    for(int y = minY + 1; y < maxY - 1; ++y)
                    {
                        //only do if we have the neighbours!
                        for(int i = 1; i <= 2; ++i)
                        {
                            // Triangle 1 is (x,y),(x+1,y),(x,y+1). Triangle 2 is
                            // (x+1,y),(x,y+1),(x+1,y+1). Together they cover the cell between the
                            // two nodes on each axis.
                            int p1x, p1y, p2x, p2y, p3x, p3y;

                            if(i == 1)
                            {
                                p1x = x;
                                p1y = y;
                                p2x = x + 1;
                                p2y = y;
                                p3x = x;
                                p3y = y + 1;
                            }
                            else
                            {
                                p1x = x + 1;
                                p1y = y;
                                p2x = x;
                                p2y = y + 1;
                                p3x = x + 1;
                                p3y = y + 1;
                            }

                            //draw isoline only for fluid elements!
                            if(geoMatrix.Matrix[p1x,p1y,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[p2x,p2y,GMI.TYPE] == NodeType.FLUID && geoMatrix.Matrix[p3x,p3y,GMI.TYPE] == NodeType.FLUID)
                            {
                                // Interpolation happens in world coordinates. Only the finished
                                // segment ends are mapped to the panel.
                                double p1coordx = geoMatrix.Matrix[p1x,p1y,GMI.XW];
                                double p1coordy = geoMatrix.Matrix[p1x,p1y,GMI.YW];
                                double p2coordx = geoMatrix.Matrix[p2x,p2y,GMI.XW];
                                double p2coordy = geoMatrix.Matrix[p2x,p2y,GMI.YW];
                                double p3coordx = geoMatrix.Matrix[p3x,p3y,GMI.XW];
                                double p3coordy = geoMatrix.Matrix[p3x,p3y,GMI.YW];

                                double val1;
                                double val2;
                                double val3;
                                // This uses the same Press-without-Vortex test as the range pass,
                                // so vertex values match the scaled levels.
                                if((typeFlags & (SimTypeFlags.Press | SimTypeFlags.Vortex)) == SimTypeFlags.Press)
                                {
                                    val1 = 1.0/3.0*field[p1x][p1y];
                                    val2 = 1.0/3.0*field[p2x][p2y];
                                    val3 = 1.0/3.0*field[p3x][p3y];
                                }
                                else
                                {
                                    val1 = field[p1x][p1y];
                                    val2 = field[p2x][p2y];
                                    val3 = field[p3x][p3y];
                                }

                                double minElemVal;
                                double maxElemVal;

                                // minElemVal and maxElemVal bound the three vertex values. A
                                // triangle with all three values equal has no crossing and is
                                // skipped.
                                if(val1 < val2)
                                    minElemVal = val1;
                                else minElemVal = val2;

                                if(val3 < minElemVal)
                                    minElemVal = val3;

                                if(val2 > val1)
                                    maxElemVal = val2;
                                else
                                    maxElemVal = val1;

                                if(val3 > maxElemVal)
                                    maxElemVal = val3;
                                if(Math.Abs(minElemVal - maxElemVal) < 1e-10)
                                    continue;

                                int beginning;
                                // beginning is the first level strictly above minElemVal, and
                                // ending is the last level at or below maxElemVal. With start 0,
                                // step 0.25 and vertex values 0.3..0.6, beginning is
                                // (int)(1.2+1)=2 and ending is (int)2.4=2, so only level 0.5 is
                                // drawn.
                                if(minElemVal > startVal)
                                {
                                    beginning = (int)(((minElemVal - startVal)/isoStep)+1);
                                }
                                else
                                {
                                    beginning = (int)((minElemVal - startVal)/isoStep);
                                }

                                int ending;
                                if(maxElemVal < startVal)
                                {
                                    ending = (int)(((maxElemVal - startVal)/isoStep)-1);
                                }
                                else
                                {
                                    ending = (int)((maxElemVal - startVal)/isoStep);
                                }

                                // Levels whose index falls outside the array are not drawn.
                                if(beginning >= 0 && ending <= numbIsos)
                                {
                                    for(int j = beginning; j <= ending; ++j)
                                    {
                                        pen.Color = calcColor(minVal, maxVal, isoLines[j]);

                                        // edge1, edge2 and edge3 are the fractions along p2->p3,
                                        // p3->p1 and p1->p2 where the level is crossed. A crossing
                                        // counts only strictly inside (0,1). When an edge has
                                        // equal end values, the fraction is infinite or NaN and
                                        // fails that test. For example, vertex values 0, 1 and 0.5
                                        // with level 0.75 give edge1 0.5, edge2 -0.5 and edge3
                                        // 0.75, so edges 1 and 3 are crossed.
                                        double edge1 = (isoLines[j] - val2)/(val3 - val2);
                                        double edge2 = (isoLines[j] - val3)/(val1 - val3);
                                        double edge3 = (isoLines[j] - val1)/(val2 - val1);

                                        //isLine Flag
                                        isLine = false;

                                        //Calculate Coordinates for the two Intersections!
                                        //edge1 and 2 intersected!
                                        if(edge1 > 0.0 && edge1 < 1.0 && edge2 > 0.0 && edge2 < 1.0)
                                        {
                                            // Only the first matching pair of edges is used. A
                                            // level passing exactly through a vertex matches no
                                            // pair and draws nothing.
                                            lineStartX = p2coordx + (edge1)*(p3coordx - p2coordx);
                                            lineStartY = p2coordy + (edge1)*(p3coordy - p2coordy);
                                            lineEndX = p3coordx + (edge2)*(p1coordx - p3coordx);
                                            lineEndY = p3coordy + (edge2)*(p1coordy - p3coordy);
                                            isLine = true;
                                        }
                                        //edge1 and 3 intersected!
                                        else if(edge1 > 0.0 && edge1 < 1.0 && edge3 > 0.0 && edge3 < 1.0)
                                        {
                                            lineStartX = p2coordx + (edge1)*(p3coordx - p2coordx );
                                            lineStartY = p2coordy + (edge1)*(p3coordy - p2coordy );
                                            lineEndX = p1coordx + (edge3)*(p2coordx - p1coordx );
                                            lineEndY = p1coordy + (edge3)*(p2coordy - p1coordy );
                                            isLine = true;
                                        }
                                        //edge2 and 3 intersected!
                                        else if(edge2 > 0.0 && edge2 < 1.0 && edge3 > 0.0 && edge3 < 1.0)
                                        {
                                            lineStartX = p3coordx + (edge2)*(p1coordx - p3coordx);
                                            lineStartY = p3coordy + (edge2)*(p1coordy - p3coordy);
                                            lineEndX = p1coordx + (edge3)*(p2coordx - p1coordx);
                                            lineEndY = p1coordy + (edge3)*(p2coordy - p1coordy);
                                            isLine = true;
                                        }

                                        if(isLine)
                                        {
                                            // The segment ends are converted to panel coordinates
                                            // here and drawn with float precision, without
                                            // rounding.
                                            Geo2D start = worldToPanel * new Geo2D(lineStartX, lineStartY);
                                            Geo2D end = worldToPanel*new Geo2D(lineEndX, lineEndY);
                                            g.DrawLine(pen, (float)start.X, (float)start.Y, (float)end.X, (float)end.Y);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                pen.Dispose();
            }
            catch(Exception e)
            {
                MessageBox.Show("LBVisComputation.PaintIsolines()\n\n" + e.Message,
                    "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
