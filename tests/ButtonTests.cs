/*
 * Drives the gameplay buttons through Example.Play and the player's damage method. Each test then
 * checks how many sound and level lines were printed and what state the objects are in.
 */
using UnityEngine;
using Xunit;

public class ButtonTests : EngineTest
{
	[Fact]
	public void PlayerLosesHealthAndDiesAtZero()
	{
		Begin();
		PlayerManager player = Find<PlayerManager>("Player");
		// Ten hits bring health to zero, so each hit costs ten points. The damage sound prints
		// once per hit, but the dying sound prints only once.
		for (int hit = 0; hit < 10; hit++)
			player.DamageToPlayer();

		Assert.Equal(0, player.health);
		Assert.Equal(10, Printed("Sound PlayerDamage"));
		Assert.Equal(1, Printed("Sound PlayerDying"));
		Assert.True(GameOverPanel.activeSelf);
	}

	[Fact]
	public void ZoomShowsAndHidesTheScopeInTurn()
	{
		GamePlayScene.Build(1, 1);
		GameObject scope = GameObject.Find("Scope");
		// The scope is looked up before the first frame, because that frame hides it.
		Engine.Frame();

		Example.Play("zoom");
		Assert.True(scope.activeSelf);
		Assert.Equal(1, Printed("Sound ZoomIn"));
		Example.Play("zoom");
		Assert.False(scope.activeSelf);
		Assert.Equal(1, Printed("Sound ZoomOut"));
	}

	[Fact]
	public void FireShootsReloadsAndKillsTheTerroristInLine()
	{
		Begin();
		Example.Play("fire");
		Assert.Equal(1, Printed("Sound GunShoot2"));
		Assert.Equal(1, Printed("Sound EnemyDying"));

		// The reload sound is pinned between 1.1 and 1.3 seconds after the shot. By 1.1 seconds
		// the killed terrorist is already gone.
		Engine.Run(1.1f);
		Assert.Equal(0, Printed("Sound GunLoading"));
		Assert.Null(GameObject.Find("Terrorist"));
		Engine.Run(0.2f);
		Assert.Equal(1, Printed("Sound GunLoading"));
	}

	[Fact]
	public void RestartResetsTimeAndReloadsTheLevel()
	{
		Begin();
		Time.timeScale = 0;
		Example.Play("restart");

		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Printed("Loaded level 0"));
	}

	[Fact]
	public void AlertPrints()
	{
		Begin();
		Example.Play("alert");

		Assert.Equal(1, Printed("Can ALertEnemy"));
	}
}
