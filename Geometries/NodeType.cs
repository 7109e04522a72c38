/*
 * Node type codes kept as doubles so they fit the TYPE channel of the GeoMatrix array.
 */
namespace FlowSim.Geometries
{
	public struct NodeType
	{
		public const double FLUID	= 0;
		public const double SOLID	= 1;
		public const double VEL		= 2;
		public const double PRESS	= 3;
		public const double VOID	= 4;
		public const double TEMP	= 5;
		public const double MARKING	= 6;
	}
}
