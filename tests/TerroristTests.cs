/*
 * Follows the terrorist's attack cycle. It waits in cover, pops out with CrouchShoot set, fires at
 * the player, and goes back to cover. The tests also check how chapter and stage change the cycle,
 * and how freezing, game over and the muzzle flash affect it. Position is set by hand in place of
 * the animation moving it.
 */
using UnityEngine;
using Xunit;

public class TerroristTests : EngineTest
{
	/// <summary>
	/// These are the two positions the tests compare against with exact Vector3 equality.
	/// </summary>
	static readonly Vector3 cover = new Vector3(0, 0, 20), outOfCover = new Vector3(2, 0, 20);

	static Animator Anim
	{
		get { return Find<Animator>("Terrorist"); }
	}

	static Transform Terrorist
	{
		get { return GameObject.Find("Terrorist").transform; }
	}

	/// <summary>Runs until the terrorist pops out, then moves it as its animation would.</summary>
	static void RunToPopOut()
	{
		RunUntil(() => Anim.GetBool("CrouchShoot"));
		Terrorist.position = outOfCover;
	}

	[Fact]
	public void AttackCycleShootsThePlayerThenReturnsAndRepeats()
	{
		Begin();
		RunToPopOut();
		// On chapter 1 stage 1 the terrorist pops out only after 4.5 seconds of game time.
		Assert.True(Time.time > 2.5f + 2);

		RunUntil(() => Printed("Sound EnemyFiring") == 1);
		Assert.True(Find<TerroistAnimController>("Terrorist")._gunMuzzleFlash.activeSelf);
		// Each shot costs the player 10 health, sets CameraShake and spawns a blood splatter, so
		// two shots leave 80.
		Assert.Equal(1, Printed("Sound PlayerDamage"));
		Assert.Equal(90, Find<PlayerManager>("Player").health);
		Assert.True(Find<Animator>("Player").GetBool("CameraShake"));
		Assert.NotNull(GameObject.Find("Player_BloodSplatter(Clone)"));

		RunUntil(() => !Anim.GetBool("CrouchShoot"));
		// When CrouchShoot clears, the terrorist is put back exactly at cover.
		Assert.True(Terrorist.position == cover);
		RunUntil(() => Printed("Sound EnemyFiring") == 2);
		Assert.Equal(80, Find<PlayerManager>("Player").health);
	}

	[Fact]
	public void ChapterAndStageShortenTheWaitAndChapterTwoStageFiveKeepsThePose()
	{
		Begin(3, 15);
		RunUntil(() => Printed("Sound EnemyFiring") == 1);
		// Chapter 3 stage 15 fires before 3.7 seconds. On chapter 2 stage 5 the terrorist stays
		// out of cover after CrouchShoot clears.
		Assert.True(Time.time < 2.5f + 1.2f);

		Engine.Reset();
		Begin(2, 5);
		RunToPopOut();
		RunUntil(() => !Anim.GetBool("CrouchShoot"));
		Assert.True(Terrorist.position == outOfCover);
	}

	[Fact]
	public void LastBulletFreezesTheTerrorist()
	{
		Begin();
		RunUntil(() => Anim.GetBool("CrouchShoot"));
		RunUntil(() => !Anim.GetBool("CrouchShoot"));
		// Three cases follow. Freezing in cover after one cycle sets animator speed to zero and
		// stops further shots. Freezing after popping out keeps CrouchShoot set. Freezing before
		// any cycle still lets one shot fire.
		Find<TerroistAnimController>("Terrorist").DisableAllAnimtionsOnLastBulletHit();
		Terrorist.position = outOfCover;
		Engine.Run(20);

		Assert.Equal(1, Printed("Sound EnemyFiring"));
		Assert.Equal(0, Anim.speed);
		Assert.True(Terrorist.position == outOfCover);

		Engine.Reset();
		Begin();
		RunToPopOut();
		Find<TerroistAnimController>("Terrorist").DisableAllAnimtionsOnLastBulletHit();
		Engine.Run(20);
		Assert.Equal(1, Printed("Sound EnemyFiring"));
		Assert.True(Anim.GetBool("CrouchShoot"));
		Assert.True(Terrorist.position == outOfCover);

		Engine.Reset();
		Begin();
		Find<TerroistAnimController>("Terrorist").DisableAllAnimtionsOnLastBulletHit();
		Engine.Run(20);
		Assert.Equal(1, Printed("Sound EnemyFiring"));
	}

	[Fact]
	public void GameOverPutsTheTerroristBackCancelsItsShotAndRemovesIt()
	{
		Begin();
		RunToPopOut();
		// GameOver returns the terrorist to cover at once. It is removed by the next frame, and
		// its pending shot never fires.
		Find<TerroistAnimController>("Terrorist").GameOver();
		Assert.True(Terrorist.position == cover);

		Engine.Frame();
		Assert.Null(GameObject.Find("Terrorist"));
		Engine.Run(5);
		Assert.Equal(0, Printed("Sound EnemyFiring"));
	}

	[Fact]
	public void MuzzleFlashBlinksTwoToSixTimesAndEndsInactive()
	{
		Begin();
		GameObject flash = Find<TerroistAnimController>("Terrorist")._gunMuzzleFlash;
		flash.SetActive(true);
		flash.GetComponent<MuzzleFlashDisabler>().MuzzleFlashOnner();
		int blinks = 0;
		// The variable was holds the flash's state from the previous frame, so each change from
		// active to inactive counts as one blink, until 1.5 seconds of game time.
		for (bool was = true; Time.time < 1.5f; was = flash.activeSelf)
		{
			Engine.Frame();
			if (was && !flash.activeSelf)
				blinks++;
		}

		Assert.InRange(blinks, 2, 6);
		Assert.False(flash.activeSelf);
	}
}
