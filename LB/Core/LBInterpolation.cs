using System;

namespace FlowSim.LB.Core
{
	public class LBInterpolation
	{
		private LBInterpolation()
		{
 		}


		/// <summary>
		/// Corners run counterclockwise from (x1,y1): point 2 shares y1 and point 4 shares x1, so
		/// only x2 and y4 set the cell size.
		/// </summary>
		public static double BiLineareInterpolation(
			double x,
			double y,
			double x1,
			double y1,
			double w1,
			double x2,
			double y2,
			double w2,
			double x3,
			double y3,
			double w3,
			double x4,
			double y4,
			double w4)
		{
			// Normierungstransformation

			double 	u	= (x - x1) / (x2 - x1) *2 -1;
			// u and v map the cell onto [-1,1]; at the centre u = v = 0 and the result is the mean
			// of w1 to w4.
			double 	v	= (y - y1) / (y4 - y1) *2 -1;
			double	w	= 0.25 *((1-u) * (1-v) * w1
				               + (1+u) * (1-v) * w2
				               + (1+u) * (1+v) * w3
				               + (1-u) * (1+v) * w4 );
			return w;	
		}

		/// <summary>
		/// Inverse-distance weighting of the n values fn at (xn,yn) with exponent nue; a point within
		/// 1e-10 of (x,y) gives its own value.
		/// </summary>
		public static double ShepardInterpolation(double x, double y, int n, double[] xn, double[] yn, double[] fn, double nue)
		{
			double	sum	= 0;
			double[]	w	= new double[n];

			for(int j=0;j<n;j++)
			{
				double dx = xn[j] - x;
				double dy = yn[j] - y;
				if((Math.Abs(dx) < 1e-10) && (Math.Abs(dy) < 1e-10))
				{
					return fn[j];
				}
				w[j]	= Math.Pow(Math.Sqrt(dx*dx + dy*dy), -nue);
				sum	+= w[j];
			}

			double wert = 0;
			for(int j=0;j<n;j++)
			{
				wert += w[j] / sum * fn[j];
			}
			return wert;
		}

	}
}
