using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
	[Fact]
	public void LevelStartSetsTheSkyHidesTheScopeAndStartsEveryTerrorist()
	{
		GamePlayScene.Build(3, 15);
		GameObject scope = GameObject.Find("Scope");
		Engine.Frame();

		Assert.Equal("SkyBox2", RenderSettings.skybox.name);
		Assert.False(scope.activeSelf);
		RunUntil(() => Printed("Sound EnemyFiring") > 0);
		Assert.True(Find<Animator>("Terrorist").GetBool("CrouchShoot"));
	}

	[Fact]
	public void EnemySpawnInstantiatesMaJoan()
	{
		Begin();

		Assert.NotNull(GameObject.Find("MaJoan(Clone)"));
	}
}
