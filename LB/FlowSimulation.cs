/*
 * Runs a flow computation back end and its paired visualization object behind one controller. Run
 * picks the back end from the code flags, forwards its completion and value events as this
 * object's UpdateView and ValuesChanged events, and starts it with the model chosen by the model
 * flags. Paint turns the visible panel rectangle into a clamped cell range and draws the layers
 * that the show flags request. Stop clears both back-end references, so Running turns false and a
 * later Run builds a fresh pair. Status text goes out through the messenger's Info property.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using FlowSim.Core;
using FlowSim.Geometries;
using FlowSim.LB.Core;

namespace FlowSim.LB
{	
	/// <summary>
	/// Holds one computation and its matching visualization object, which Run sets together and
	/// Stop clears together; Run ignores further calls until Stop has been called.
	/// </summary>
	public class FlowSimulation
	{
		private FlowMessenger flowMessenger;
		private ILBComputation mLBComputation;
		private ILBVisComputation mLBVisComputation;
		public event EventHandler UpdateView;
		public event ValuesChangedEventHandler ValuesChanged;
		private SimCodeFlags  mCodeFlags  = SimCodeFlags.UnsafeRect;		
		private SimModelFlags mModelFlags = SimModelFlags.LBGK;
		private SimTypeFlags  mTypeFlags  = SimTypeFlags.VelAbs;
		private SimVecTypeFlags mVecTypeFlags = SimVecTypeFlags.Colored;
		private SimShowFlags mShowFlags = SimShowFlags.Vectors;
		private int mArrowScaling = 100;
		private int mNumbIsolines = 50;

		public FlowSimulation(FlowMessenger fMessenger) 
		{	
			flowMessenger = fMessenger;
			mLBComputation = null;
			mLBVisComputation = null;
		}

		/// <summary>
		/// A paused simulation still counts as Running, because only Stop clears the computation
		/// reference.
		/// </summary>
		public bool Running { get { return (mLBComputation != null); } }
		/// <summary>
		/// Reports false when no computation exists, rather than failing on the null reference.
		/// </summary>
		public bool Paused {get {if (mLBComputation != null) return mLBComputation.Paused;
								 return false;}}
		public int ArrowScaling {get{return mArrowScaling;}
								 set{mArrowScaling = value;}}
		public int NumbIsolines {get{return mNumbIsolines;}
								 set{mNumbIsolines = value;}}
		public SimCodeFlags   CodeFlags {  get { return mCodeFlags;}
										   set { mCodeFlags = value;}}
		public SimModelFlags  ModelFlags { get { return mModelFlags;}
										   set { mModelFlags = value;}}
		public SimTypeFlags   TypeFlags {  get { return mTypeFlags;}
										   set { mTypeFlags = value;}}
		public SimVecTypeFlags VecTypeFlags { get{return mVecTypeFlags;}
										      set{mVecTypeFlags = value;}}
		public SimShowFlags ShowFlags { get{return mShowFlags;}
										set{mShowFlags = value;}}
		// Events
		protected void OnValuesChanged(ValuesChangedEventArgs e) 
		{
			if (ValuesChanged != null) ValuesChanged(this, e);			
		}

		/// <summary>
		/// Does nothing while a computation exists, so flag or geometry changes only take effect
		/// after Stop and a new Run.
		/// </summary>
		public void Run(GeoMatrix geoMatrix,  double nue, int timeSteps, int[] outX, int[] outY) 
		{
			if (mLBComputation == null) 
			{
				// The back-end flags are tested in this order and the first one set wins. With the
				// default UnsafeRect, only that branch runs.
				if ((mCodeFlags & SimCodeFlags.SafeRect) == SimCodeFlags.SafeRect)
				{
					LBComputationSafeRect lMComputationSR =
						new LBComputationSafeRect(geoMatrix, nue, timeSteps, outX, outY );
					mLBVisComputation = new LBVisComputationSafeRect(lMComputationSR);
					mLBComputation = lMComputationSR;
				}
				else if ((mCodeFlags & SimCodeFlags.SafeJagged) == SimCodeFlags.SafeJagged)
				{
					LBComputationSafeJagged lMComputationSJag=
						new LBComputationSafeJagged(geoMatrix, nue, timeSteps, outX, outY);
					mLBVisComputation = new LBVisComputationSafeJagged(lMComputationSJag);
					mLBComputation = lMComputationSJag;						
				}
				else if ((mCodeFlags & SimCodeFlags.MCUnsafe) == SimCodeFlags.MCUnsafe)
				{
					MC.LBComputationMCUnsafe lMComputationMCUnsafe=
						new MC.LBComputationMCUnsafe(geoMatrix, nue, timeSteps, outX, outY);
					mLBVisComputation = new MC.LBVisComputationMCUnsafe(lMComputationMCUnsafe);
					mLBComputation = lMComputationMCUnsafe;						
				}
				else	if ((mCodeFlags & SimCodeFlags.UnsafeRect) == SimCodeFlags.UnsafeRect)
				{
					LBComputationUnsafeRect lMComputationUnsafeRect=
						new LBComputationUnsafeRect(geoMatrix, nue, timeSteps, outX, outY );
					mLBVisComputation = new LBVisComputationUnsafeRect(lMComputationUnsafeRect);
					mLBComputation = lMComputationUnsafeRect;						
				}				
				else if ((mCodeFlags & SimCodeFlags.MCNative) == SimCodeFlags.MCNative)
				{
					// The MCNative and Remote back ends are built without the outX/outY arrays.
					MC.LBComputationMCNative lMComputationMCNative=
						new MC.LBComputationMCNative(geoMatrix, nue, timeSteps);
					mLBVisComputation = new MC.LBVisComputationMCNative(lMComputationMCNative);
					mLBComputation = lMComputationMCNative;						
				}
				else if ((mCodeFlags & SimCodeFlags.Remote) == SimCodeFlags.Remote)
				{
					// Only the Remote construction is guarded; the other back ends let constructor
					// exceptions propagate to the caller.
					try
					{
						Remoting.LBComputationRemoteFacade lMComputationRemoteFacade =
							new Remoting.LBComputationRemoteFacade(geoMatrix, nue, timeSteps);
						mLBVisComputation = new Remoting.LBVisComputationRemoteFacade(lMComputationRemoteFacade); 
						mLBComputation = lMComputationRemoteFacade;						
					} 
					catch(Exception err)
					{
						// After the error box the method returns with both references still null,
						// so Running stays false and no handlers are attached.
						MessageBox.Show("Fehler in FlowSimulation.Run()\n\n" + err.Message
									     ,
									     "Fehler",
										 MessageBoxButtons.OK,
										 MessageBoxIcon.Error);
						return;
					}					
				}  
				// Handlers are attached before RunLBGK or RunMRT is called, so events raised once
				// the run starts reach this object.
				mLBComputation.TimeStepsCalculated += new EventHandler(mLBComputation_TimeStepsCalculated);
				mLBVisComputation.ValuesChanged +=new ValuesChangedEventHandler(mLBVisComputation_ValuesChanged);
				// LBGK is tested before MRT; if neither flag is set, no run method is called, yet
				// the handlers are attached and the start message is still shown.
				if ((mModelFlags & SimModelFlags.LBGK) == SimModelFlags.LBGK) 
				{
					mLBComputation.RunLBGK();
				}
				else if ((mModelFlags & SimModelFlags.MRT) == SimModelFlags.MRT) 
				{
					mLBComputation.RunMRT();
				}
				// The status text is looked up by key in the string resources of the messenger's
				// own assembly.
				ResourceManager rm = new ResourceManager("FlowSim.Core.FlowMessengerStrings", flowMessenger.GetType().Assembly);				
				flowMessenger.Info = rm.GetString("SimStart");
			}
		}
		public void Stop() 
		{
			if(mLBComputation != null) 
			{
				mLBComputation.Stop();
				// Clearing the references is what makes Running false and lets the next Run build
				// a new back end.
				mLBComputation = null;
				mLBVisComputation = null;
				ResourceManager rm = new ResourceManager("FlowSim.Core.FlowMessengerStrings", flowMessenger.GetType().Assembly);				
				flowMessenger.Info = rm.GetString("SimStop");
			} 			
		}				
		public void Pause() 
		{	
			if(mLBComputation != null) 
			{	
				mLBComputation.Pause();		
				ResourceManager rm = new ResourceManager("FlowSim.Core.FlowMessengerStrings", flowMessenger.GetType().Assembly);				
				flowMessenger.Info = rm.GetString("SimPause");
			} 
		}				
		public void Resume() 
		{		
			if(mLBComputation != null) 
			{	
				mLBComputation.Resume();		
				ResourceManager rm = new ResourceManager("FlowSim.Core.FlowMessengerStrings", flowMessenger.GetType().Assembly);				
				flowMessenger.Info = rm.GetString("SimResume");
			}
		}
		public void  Paint (Graphics g, GeoMatrix geoMatrix, GeoTransformMatrix worldToPanel, Point location, Size size)
		{
			if (mLBVisComputation != null)
			{
				// Both panel corners are mapped through the inverse view transform and the
				// geometry transformer into cell coordinates. Start Y comes from the lower-right
				// corner and end Y from the upper-left, so the two axes run in opposite
				// directions. Example with SizeX 100, SizeY 50 and corners (-3.4, 40.7) and
				// (120.2, 5.1): startX (int)-3.4 = -3 clamps to 0, startY 5, endX 121 clamps to
				// 100, endY 40 + 2 = 42.
				GeoTransformMatrix panelToWorld = worldToPanel.Invert();					
				Geo2D g2D = new Geo2D(location.X, location.Y) * panelToWorld * geoMatrix.WorldGeoMatrixTransformer.Matrix;						
				Geo2D g2D1 = new Geo2D(location.X + size.Width, location.Y + size.Height) * panelToWorld * geoMatrix.WorldGeoMatrixTransformer.Matrix;						
				int startX = (int) g2D.X >= 0 ? (int) g2D.X : 0 ;
				int startY = (int) g2D1.Y >= 0 ? (int) g2D1.Y : 0 ;
				int endX = (int) g2D1.X + 1 <= geoMatrix.SizeX ? (int) g2D1.X + 1 : geoMatrix.SizeX;
				int endY = (int) g2D.Y + 2 <= geoMatrix.SizeY ? (int) g2D.Y + 2 : geoMatrix.SizeY;				 
				// Each repaint replaces the messenger text with the current nups figure,
				// overwriting any start or pause message.
				flowMessenger.Info = "nups: " + mLBComputation.Nups.ToString("f0");				
				// The three layers are independent flags drawn in this order, so field and vectors
				// paint over isolines.
				if ((mShowFlags & SimShowFlags.Isolines) == SimShowFlags.Isolines)
				{
					mLBVisComputation.PaintIsolines(startX, endX, startY, endY, mNumbIsolines, 
													mTypeFlags, geoMatrix, g, worldToPanel);
				}
				if ((mShowFlags & SimShowFlags.Field) == SimShowFlags.Field)
				{
					mLBVisComputation.PaintField(startX, endX, startY, endY,
												 mTypeFlags, geoMatrix, g, worldToPanel);
				}
				if ((mShowFlags & SimShowFlags.Vectors) == SimShowFlags.Vectors)
				{
					// Colored takes precedence over Black; with neither flag set, no vectors are
					// drawn even when the Vectors flag is on.
					if ((mVecTypeFlags & SimVecTypeFlags.Colored) == SimVecTypeFlags.Colored)
					{
						mLBVisComputation.PaintColVectors(startX, endX, startY, endY, mArrowScaling,
						geoMatrix, g, worldToPanel);					 
					}	
					else if ((mVecTypeFlags & SimVecTypeFlags.Black) == SimVecTypeFlags.Black)
					{
						mLBVisComputation.PaintVectors(startX, endX, startY, endY, mArrowScaling,
													   geoMatrix, g, worldToPanel);					 
					}
				}
			}		
		}
			
		/// <summary>
		/// Geometry changes reach the back end only while it is running; otherwise they are
		/// ignored.
		/// </summary>
		public void UpdateMatrices(GeoMatrix geoMatrix, GeoMatrix geoMatrixOld)
		{
			if (mLBComputation != null)
				mLBComputation.UpdateMatrices(geoMatrix, geoMatrixOld);		
		}

		// handle whole matrix finished
		public void mLBComputation_TimeStepsCalculated(object sender, EventArgs e)
		{
			// Re-raises the back end's completion as UpdateView with this object as the sender.
			OnUpdateView(e);
		}
		protected void OnUpdateView(EventArgs e) 
		{
			if (UpdateView != null) UpdateView(this, e);
		}
		// receive value change events from visualization
		private void mLBVisComputation_ValuesChanged(object sender, ValuesChangedEventArgs ce)
		{
			// Re-raises the visualization object's event with this object as the sender, so
			// subscribers never see the back-end object directly.
			if (ValuesChanged != null) ValuesChanged(this, ce);
		}
	}
}
