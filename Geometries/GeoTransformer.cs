/*
 * Base for transforms built as pre-translation, then scaling, then post-translation. Subclasses
 * set the three Geo2D values and call update, which rebuilds Matrix from identity and stores its
 * inverse in InvertMatrix.
 */
using System;

namespace FlowSim.Geometries
{
	/// <summary>
	/// Summary description for GeoTransformer.
	/// </summary>
	[Serializable]
	public abstract class GeoTransformer
	{
		//////////////////////////////////////////////////////////////////////////
		// members
		protected GeoTransformMatrix	mMatrix;
		protected GeoTransformMatrix	mInvertMatrix;

		protected Geo2D					mPreTranslation;
		protected Geo2D					mPostTranslation;
		protected Geo2D					mScaling;

		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		protected GeoTransformer()
		{
			// Both start as identity, so the transformer can be used before the first update.
			mMatrix = new GeoTransformMatrix();
			mInvertMatrix = new GeoTransformMatrix();
		}
		
		//////////////////////////////////////////////////////////////////////////
		// properties
		public GeoTransformMatrix Matrix
		{
			get{ return mMatrix; }
			set{ mMatrix = value; }
		}

		public GeoTransformMatrix InvertMatrix
		{
			get{ return mInvertMatrix; }
			set{ mInvertMatrix = value; }
		}

		//////////////////////////////////////////////////////////////////////////
		// internal functions...
		protected virtual void update()
		{
			// Reset keeps the step list at identity plus three entries however often update runs.
			mMatrix.Reset();
			mMatrix.Translate(mPreTranslation.X, mPreTranslation.Y);
			mMatrix.Scale(mScaling.X, mScaling.Y);
			mMatrix.Translate(mPostTranslation.X, mPostTranslation.Y);
			
			// Replaces the inverse object, so a reference read earlier keeps the old inverse.
			mInvertMatrix = mMatrix.Invert();
		}
	}
}
