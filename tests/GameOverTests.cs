using UnityEngine;
using Xunit;

public class GameOverTests : EngineTest
{
	void ShowGameOver(int chapter, int stage)
	{
		Begin(chapter, stage);
		GameOverPanel.SetActive(true);
		Engine.Frame();
	}

	[Fact]
	public void NextStageLoadsTheFollowingStage()
	{
		ShowGameOver(2, 5);

		Example.Play("next");
		Engine.Run(3.1f);

		Assert.Equal(6, MissionController.Instance.selectedLevel);
		Assert.Equal(1, Printed("Loaded level 0"));
		Assert.Equal(1, Printed("Unity ad asked for"));
	}
}
