/*
 * Boundary codes 1 to 3, with the same values as NodeType.SOLID, VEL and PRESS.
 */
namespace FlowSim.Geometries.GeoData
{
	public struct BCType
	{
		public const double SOLID	= 1;
		public const double VEL		= 2;
		public const double PRESS	= 3;
	}
}
