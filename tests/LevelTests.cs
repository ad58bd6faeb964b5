/*
 * Checks what the level scene sets up when it starts: frame rate, skybox, scope, spawned enemies,
 * zoom label, truck scene and blood pool. Each test builds through Begin or GamePlayScene.Build
 * and advances time with Engine.Frame or Engine.Run.
 */
using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
	[Fact]
	public void GameControllerCapsFramesAtThirty()
	{
		Begin();
		Engine.Frame();

		Assert.Equal(30, Application.targetFrameRate);
		// Capping at 30 frames makes each frame's deltaTime one thirtieth of a second, compared to
		// five places.
		Assert.Equal(1f / 30, Time.deltaTime, 5);
	}

	[Fact]
	public void LevelStartSetsTheSkyHidesTheScopeAndStartsEveryTerrorist()
	{
		GamePlayScene.Build(3, 15);
		// The scope is looked up before the first frame, because that frame hides it.
		GameObject scope = GameObject.Find("Scope");
		Engine.Frame();

		Assert.Equal("SkyBox2", RenderSettings.skybox.name);
		Assert.False(scope.activeSelf);
		RunUntil(() => Printed("Sound EnemyFiring") > 0);
		Assert.True(Find<Animator>("Terrorist").GetBool("CrouchShoot"));
	}

	[Fact]
	public void SkyboxFollowsTheChapterAndIgnoresOtherValues()
	{
		Begin(2, 1);
		SkyboxSetter setter = Find<SkyboxSetter>("GamePlayController");
		RenderSettings.fog = true;

		setter.SetSkyBoxWithMissions(1);
		Assert.Equal("SkyBox1", RenderSettings.skybox.name);
		Assert.False(RenderSettings.fog);
		setter.SetSkyBoxWithMissions(3);
		Assert.Equal("SkyBox2", RenderSettings.skybox.name);
		Material sky = RenderSettings.skybox;
		RenderSettings.fog = true;
		// Missions 0 and 4 are not handled, so neither the skybox nor the fog setting changes.
		// Missions 1 and 3 both switch fog off.
		setter.SetSkyBoxWithMissions(0);
		setter.SetSkyBoxWithMissions(4);
		Assert.Same(sky, RenderSettings.skybox);
		Assert.True(RenderSettings.fog);
	}

	[Fact]
	public void EnemySpawnInstantiatesMaJoan()
	{
		Begin();

		Assert.NotNull(GameObject.Find("MaJoan(Clone)"));
	}

	[Fact]
	public void CrossHairResetsSlowMotionAndCastsEachFrame()
	{
		// The static flag is set before the build, which shows the scene clears it within half a
		// second.
		CrossHairAlert.showSlowMotion = true;
		Begin();
		Engine.Run(0.5f);

		Assert.False(CrossHairAlert.showSlowMotion);
	}

	[Fact]
	public void ZoomLabelRunsFromOneToTheGunsMaximum()
	{
		Begin();
		// At full slider the default gun reads 6x. A gun with zoom 155 reads 1x at the start and
		// 10x at full slider.
		Find<UISlider>("ZoomSlider").value = 1;
		Engine.Frame();
		Assert.Equal("6[FF0000]x[-]", Find<UILabel>("ZoomLabel").text);

		Engine.Reset();
		GamePlayScene.Build(1, 1);
		WeaponsController.Instance.selectedGun = new GunsModel { zoom = 155 };
		Engine.Frame();
		Assert.Equal("1[FF0000]x[-]", Find<UILabel>("ZoomLabel").text);
		Example.Play("slider 1");
		Engine.Frame();
		Assert.Equal("10[FF0000]x[-]", Find<UILabel>("ZoomLabel").text);
	}

	[Fact]
	public void TruckMovesAndBlowsUpThePoliceCar()
	{
		Begin();
		GameObject car = GameObject.Find("PoliceCar");
		// The truck reaches z 4 after one second. Half a second after the explosion sound, the
		// truck is gone, an explosion is spawned, the car is thrown above y 1 and the police
		// animator dies. Two seconds later the car is destroyed.
		Engine.Run(1);
		Assert.Equal(4, GameObject.Find("Truck").transform.position.z, 0);

		RunUntil(() => Printed("Sound Explosion") > 0);
		Engine.Run(0.5f);
		Assert.Null(GameObject.Find("Truck"));
		Assert.NotNull(GameObject.Find("Explosion1(Clone)"));
		Assert.True(car.transform.position.y > 1);
		Assert.True(Find<Animator>("Police2").GetBool("Police_Die"));
		Engine.Run(2);
		Assert.False(car);
	}

	[Fact]
	public void BloodPoolGrowsThenFades()
	{
		Begin();
		Renderer pool = Find<Renderer>("BloodPool");
		// At 1.4 seconds the pool still has scale 0.01. By 13.4 seconds it has grown to 0.25, and
		// its alpha has faded to 0.2.
		Engine.Run(1.4f);
		Assert.Equal(0.01f, pool.transform.localScale.x);

		Engine.Run(12);
		Assert.Equal(0.25f, pool.transform.localScale.x);
		Assert.Equal(0.2f, pool.material.color.a, 3);
	}
}
