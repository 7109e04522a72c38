/*
 * Represents a 2D affine transform as a 3x3 matrix acting on row vectors [x y 1], with the
 * translation in the last row. Translate and Scale append step matrices to a list, and update
 * folds the whole list into mMatrix through multiplyMatrices, starting from the first entry. Reset
 * brings the list back to identity. Invert builds a new instance from the adjugate, and the *
 * operators apply mMatrix to a Geo2D.
 */
using System;
using System.Collections;

namespace FlowSim.Geometries
{
	/// <summary>
	/// Summary description for GeoTransformMatrix.
	/// </summary>
	[Serializable]
	public partial class GeoTransformMatrix
	{
		//////////////////////////////////////////////////////////////////////////
		// members
		private ArrayList	mMatrices;
		private double[,]	mMatrix = null;
		
		//////////////////////////////////////////////////////////////////////////
		// construction/destruction
		public GeoTransformMatrix()
		{
			mMatrices = new ArrayList();
			Reset();
		}

		public GeoTransformMatrix(double[,] matrix)
		{
			mMatrices = new ArrayList();
			mMatrices.Add(matrix);
			// The passed array itself becomes mMatrix; it is not copied, so later changes to it
			// show through.
			update();
		}

		public GeoTransformMatrix(double a, double b, double c, double d, double e, double f)
		{
			mMatrices = new ArrayList();
			// Laid out so that x' = a*x + b*y + c and y' = d*x + e*y + f.
			mMatrices.Add(new double[3,3] 
				{	{a, d, 0},
					{b, e, 0},
					{c, f, 1}});
			update();
		}

		//////////////////////////////////////////////////////////////////////////
		// properties
		protected double[,] Matrix
		{
			get { return mMatrix; }
		}
		
		//////////////////////////////////////////////////////////////////////////
		// methods
		public void Reset()
		{
			mMatrices.Clear();
			mMatrices.Add(new double[,]	{	{1, 0, 0},
											{0, 1, 0},
											{0, 0, 1} });
			update();
		}

		public void Translate(double tx, double ty)
		{
			mMatrices.Add(new double[,]	{	{1, 0, 0},
											{0, 1, 0},
											{tx, ty, 1} });
			// Each call recomposes the whole list, and the list keeps growing until Reset.
			update();
		}

		public void Scale(double sx, double sy)
		{
			mMatrices.Add(new double[,]	{	{sx, 0, 0},
											{0, sy, 0},
											{0, 0, 1} });
			update();
		}

		private void update()
		{
			IEnumerator matricesEnumerator = mMatrices.GetEnumerator();
			if(matricesEnumerator.MoveNext())
			{
				// With a single entry, mMatrix is that array itself and no product is formed.
				mMatrix = (double[,]) matricesEnumerator.Current;
				while(matricesEnumerator.MoveNext())
					mMatrix = multiplyMatrices(mMatrix, (double[,]) matricesEnumerator.Current);
			}
		}

		public GeoTransformMatrix Invert()
		{
			// Cofactor expansion along the first row.
			double det = (mMatrix[0,0] * mMatrix[1,1] * mMatrix[2,2] - 
				mMatrix[0,0] * mMatrix[2,1] * mMatrix[1,2] - 
				mMatrix[0,1] * mMatrix[1,0] * mMatrix[2,2] + 
				mMatrix[0,1] * mMatrix[2,0] * mMatrix[1,2] + 
				mMatrix[0,2] * mMatrix[1,0] * mMatrix[2,1] - 
				mMatrix[0,2] * mMatrix[2,0] * mMatrix[1,1]);

			// Adjugate divided by det. A zero det, for example from a zero scale, gives infinite
			// or NaN entries rather than an exception.
			double[,] invert =  {	{ ( mMatrix[1,1] * mMatrix[2,2] - mMatrix[2,1] * mMatrix[1,2]) / det, 
									 -( mMatrix[0,1] * mMatrix[2,2] - mMatrix[2,1] * mMatrix[0,2]) / det, 
									  ( mMatrix[0,1] * mMatrix[1,2] - mMatrix[1,1] * mMatrix[0,2]) / det},
								{	 -( mMatrix[1,0] * mMatrix[2,2] - mMatrix[2,0] * mMatrix[1,2]) / det, 
									  ( mMatrix[0,0] * mMatrix[2,2] - mMatrix[2,0] * mMatrix[0,2]) / det, 
									 -( mMatrix[0,0] * mMatrix[1,2] - mMatrix[1,0] * mMatrix[0,2]) / det},
								{	  ( mMatrix[1,0] * mMatrix[2,1] - mMatrix[2,0] * mMatrix[1,1]) / det, 
									 -( mMatrix[0,0] * mMatrix[2,1] - mMatrix[2,0] * mMatrix[0,1]) / det, 
									  ( mMatrix[0,0] * mMatrix[1,1] - mMatrix[1,0] * mMatrix[0,1]) / det}};

			return new GeoTransformMatrix(invert);
		}

		//////////////////////////////////////////////////////////////////////////
		// operations
		public static Geo2D operator * (GeoTransformMatrix transMatrix, Geo2D point)
		{
			Geo2D pointNew = point;

			double[,] mat = transMatrix.Matrix;
			pointNew.X = mat[0,0]*point.X + mat[1,0]*point.Y + mat[2,0];
			pointNew.Y = mat[0,1]*point.X + mat[1,1]*point.Y + mat[2,1];

			// Rounding to 10 decimals removes tiny residues, so a result of 5.00000000000001 comes
			// out as 5.
			pointNew.X = Math.Round(pointNew.X, 10);
			pointNew.Y = Math.Round(pointNew.Y, 10);

			return pointNew;
		}

		public static Geo2D operator * (Geo2D point, GeoTransformMatrix transMatrix)
		{
			// Lets callers write point * matrix, as in p *= worldToPanel, with the same result.
			return transMatrix * point;
		}
	}
}
