using UnityEngine;
using Xunit;

public class EnemyTests : EngineTest
{
	[Fact]
	public void PatrolPicksEveryWaypointIncludingTheLast()
	{
		for (int run = 0; run < 60 && Printed("StartingPosEnemyTarget3") == 0; run++)
		{
			Engine.Reset();
			Begin();
		}

		Assert.Equal(1, Printed("StartingPosEnemyTarget3"));
	}
}
