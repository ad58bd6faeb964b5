/*
 * Tests the game-over panel. Begin builds a level, and switching the panel on and running a frame
 * shows it. Its buttons are then pressed through Example.Play. Results are read from the labels,
 * the time scale, which scene objects remain, and the printed analytics, sound, ad and level-load
 * lines.
 */
using UnityEngine;
using Xunit;

public class GameOverTests : EngineTest
{
	static GameOverController Screen
	{
		get { return GameOverPanel.GetComponent<GameOverController>(); }
	}

	static void ShowGameOver(int chapter, int stage)
	{
		Begin(chapter, stage);
		GameOverPanel.SetActive(true);
		Engine.Frame();
	}

	[Fact]
	public void ScreenShowsTheMissionHidesPlayAndLogsTheFailure()
	{
		Begin(2, 5);
		// Time is stopped first, so the check below shows that showing the screen sets the time
		// scale back to 1.
		Time.timeScale = 0;
		GameOverPanel.SetActive(true);
		Engine.Frame();

		Assert.Equal("Mission Failed!", Screen._label_heading.text);
		Assert.Equal("Put a dent in the drug trade and eliminate the gangs", Screen._label_description.text);
		Assert.Null(GameObject.Find("Player"));
		Assert.Null(GameObject.Find("GamePlayButtons"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, Printed("Analytics screen GameOver"));
		Assert.Equal(1, Printed("Analytics event LevelStatus | Failed On: Mission 2 Level 5| 2"));

		// Both labels are preset. Chapter 4 and stage 16 are then shown to leave them untouched.
		Screen._label_heading.text = Screen._label_description.text = "kept";
		Screen.ShowMissionStatement(4, 1);
		Screen.ShowMissionStatement(1, 16);
		Assert.Equal("kept", Screen._label_heading.text);
		Assert.Equal("kept", Screen._label_description.text);
	}

	[Fact]
	public void QuitLoadsTheMainMenuEvenWhenTimeWasStopped()
	{
		ShowGameOver(1, 1);
		Time.timeScale = 0;
		Example.Play("quit");

		Assert.Equal(1, Printed("Sound ButtonClick"));
		Assert.True(Screen.loadingScreen.activeSelf);
		Assert.Equal(1, Printed("Interstitial ad asked for"));
		// The main menu loads between 2.9 and 3.1 seconds after quit, even though timeScale was
		// zero when quit was pressed.
		Engine.Run(2.9f);
		Assert.Equal(0, Printed("Loaded level"));
		Engine.Run(0.2f);
		Assert.Equal(1, Printed("Loaded level MainMenu"));
	}

	[Fact]
	public void RetryReloadsTheLevel()
	{
		ShowGameOver(1, 1);
		Example.Play("retry");
		Engine.Run(3.1f);

		Assert.Equal(1, Printed("Sound ButtonClick"));
		Assert.Equal(1, Printed("Loaded level 0"));
		Assert.Equal(1, Printed("Unity ad asked for"));
	}

	[Fact]
	public void ResumeRestoresTimeAndPlayAndRemovesTheScreen()
	{
		ShowGameOver(1, 1);
		GameObject panel = GameOverPanel;
		Time.timeScale = 0;
		Example.Play("resume");

		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(GameObject.Find("Player"));
		Assert.NotNull(GameObject.Find("GamePlayButtons"));
		Assert.Equal(1, Printed("Unity ad asked for"));
		Engine.Run(0.2f);
		// A destroyed object converts to false, so this shows the panel is removed within 0.2
		// seconds, with no level load.
		Assert.False(panel);
		Assert.Equal(0, Printed("Loaded level"));
	}

	[Fact]
	public void NextStageLoadsTheFollowingStage()
	{
		ShowGameOver(2, 5);

		Example.Play("next");
		Engine.Run(3.1f);

		// Next from stage 5 raises the selected level to 6 and reloads scene 0.
		Assert.Equal(6, MissionController.Instance.selectedLevel);
		Assert.Equal(1, Printed("Loaded level 0"));
		Assert.Equal(1, Printed("Unity ad asked for"));
	}
}
