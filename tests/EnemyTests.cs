/*
 * Checks the enemy's patrol by running frames until its animator's canWait flag rises at a
 * waypoint. It then follows the enemy's position and the game-over panel.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : EngineTest
{
	static Vector3 EnemyPosition
	{
		get { return GameObject.Find("Enemy").transform.position; }
	}

	static void RunToTheFirstWaypoint()
	{
		Begin();
		RunUntil(() => Find<Animator>("Enemy").GetBool("canWait"));
	}

	[Fact]
	public void PatrolWaitsAtAWaypointThenGoesOn()
	{
		RunToTheFirstWaypoint();
		Vector3 waypoint = EnemyPosition;
		// The first waypoint is at z 40. The enemy holds still there through 1.9 seconds and is
		// more than 5 units away after 5 more.
		Assert.Equal(40, waypoint.z, 0);

		Engine.Run(1.9f);
		Assert.True(EnemyPosition == waypoint);
		Engine.Run(5);
		Assert.True(Vector3.Distance(EnemyPosition, waypoint) > 5);
	}

	[Fact]
	public void PatrolPicksEveryWaypointIncludingTheLast()
	{
		// The waypoint picked varies between runs, so the scene is rebuilt up to 60 times until
		// the last target's line prints.
		for (int run = 0; run < 60 && Printed("StartingPosEnemyTarget3") == 0; run++)
		{
			Engine.Reset();
			Begin();
		}

		Assert.Equal(1, Printed("StartingPosEnemyTarget3"));
	}

	[Fact]
	public void CancelledPatrolStopsAndEscapeEndsTheGame()
	{
		RunToTheFirstWaypoint();
		Find<EnemyAI>("Enemy").cancelAllInvoke();
		Vector3 waypoint = EnemyPosition;
		Engine.Run(5);
		Assert.True(EnemyPosition == waypoint);
		Assert.False(GameOverPanel.activeSelf);

		Engine.Reset();
		Begin();
		// Unlike cancelAllInvoke, this call lets the enemy end the game while standing at the
		// waypoint, with its agent's speed at zero.
		Find<EnemyAI>("Enemy").cancelPreviousInvokes();
		RunUntil(() => GameOverPanel.activeSelf);
		Assert.Equal(40, EnemyPosition.z, 0);
		Assert.Equal(0, Find<NavMeshAgent>("Enemy").speed);
	}
}
