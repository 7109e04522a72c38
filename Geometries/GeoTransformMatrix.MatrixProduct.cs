namespace FlowSim.Geometries
{
	public partial class GeoTransformMatrix
	{
		/// <summary>
		/// Produkt a * b zweier 3x3-Matrizen (Zeilenvektoren: erst a, dann b)
		/// </summary>
		private static double[,] multiplyMatrices(double[,] a, double[,] b)
		{
			double[,] product = new double[3,3];
			for(int i = 0; i < 3; i++)
				for(int j = 0; j < 3; j++)
					product[i,j] = a[i,0]*b[0,j] + a[i,1]*b[1,j] + a[i,2]*b[2,j];
			return product;
		}
	}
}
