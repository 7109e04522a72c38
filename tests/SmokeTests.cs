using FlowSim.Geometries;
using Xunit;

public class SmokeTests
{
	[Fact]
	public void Builds()
	{
		Assert.Equal(2, GMI.TYPE);
	}
}
