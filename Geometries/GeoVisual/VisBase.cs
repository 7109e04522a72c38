/*
 * Shared drawing state for the visual wrappers: a color, black by default, and a selection flag
 * that starts false. The Paint methods read the flag to switch to gray.
 */
using System;
using System.Drawing;

namespace FlowSim.Geometries.GeoVisual
{
	/// <summary>
	/// Summary description for VisBase.
	/// </summary>
	[Serializable]
	public abstract class VisBase
	{
		protected Color mColor;
		protected bool mSelected;
		
		public VisBase()
		{
			mColor = Color.Black;
			mSelected = false;
		}
		
		public VisBase(Color color) {
			mColor = color;
			mSelected = false;
		}
		
		public Color Colour {
			get{ return mColor; }
			set{ mColor = value; }
		}
		
		public bool Selected {
			get{ return mSelected; }
			set{ mSelected = value; }
		}
	}
}
