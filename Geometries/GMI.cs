/*
 * Names the nine channel indices, 0 to 8, of the third dimension of the GeoMatrix node array.
 */
namespace FlowSim.Geometries
{
	public struct GMI
	{
		public const int XW		= 0;
		public const int YW		= 1;
		public const int TYPE	= 2;
		public const int PRESS	= 3;
		public const int UX		= 4;
		public const int UY		= 5;
		public const int TEMP	= 6;
		public const int DID	= 7;
		public const int FGV	= 8;
	}
}
