/*
 * Checks that CMMap.GetDistance, in kilometres, takes the one-degree path across the antimeridian
 * instead of the long way round.
 */
using DraroZo;
using Xunit;

namespace DraroZo.Tests
{
    public class MapRuleTests
    {
        [Fact]
        public void GetDistanceMeasuresTheShortWayAcrossTheAntimeridian()
        {
            double near = CMMap.GetDistance(0, 179.5, 0, -179.5);
            Assert.InRange(near, 110, 112.5);
        }
    }
}
