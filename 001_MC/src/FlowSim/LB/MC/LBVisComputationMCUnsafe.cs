using System.Drawing;
using System.Drawing.Imaging;

using FlowSim.LB.Core;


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
						
		Color calcColor(double minVal, double maxVal, double val)
		{
			// A near-zero maximum paints black whatever the value.
			if (maxVal < 0.00000001)
				return Color.FromArgb(0,0,0);
			
			// The maximum is raised to val so values above the range clamp to the top colour.
			if (maxVal < val)
				maxVal= val;
			
			int iR, iB, iG;
			double relVal;
			// Equal min and max give a division by zero here.
			relVal = (val - minVal)/(maxVal - minVal);
			// Four bands run blue to cyan, cyan to green, green to yellow and yellow to red. For
			// example, relVal 0.1 gives green 102 on full blue.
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
		
	}
}
