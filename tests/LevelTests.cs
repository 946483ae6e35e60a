/*
 * Drives the level scenes through Scenes.Run as the console host does, feeding frames, clicks and
 * collider events, then checks the clock, the saved clear keys, the loaded scene and the last
 * frame's labels. Each test builds a fresh level with Scenes.Start after SceneTest has cleared the
 * engine and the prefs. Some tests set level fields between the build and the first frame to pick
 * a case. Clear screens are checked only after waits past the 2 s timer delay, since the screen is
 * not yet shown 1 s after parking.
 */
using UnityEngine;
using Xunit;

// Scene N holds level N-1 with a 90 s clock. Clicks are screen pixels of the 1024x768 screen, half
// the 2048x1536 design: camera 950,50, pause 40,50; on the pause screen Continue 500,350 and
// Home 500,500; on a clear screen 500,300, 500,440 and 500,570 from the top; on Game Over Play
// Again 500,300, Home 500,430 and More Games 500,560.
public class LevelTests : SceneTest {

	/// <summary>
	/// Looks only at the last frame's labels, because Engine.Frame clears the drawn list before
	/// each OnGUI pass.
	/// </summary>
	static bool Shows(string label)
	{
		return Engine.drawn.Exists(d => d.kind == "label" && d.text == label);
	}

	/// <summary>
	/// Reads the Car on the active object that Build tags car.
	/// </summary>
	static bool CarRunOver()
	{
		return GameObject.FindGameObjectWithTag("car").GetComponent<Car>().gameover;
	}

	[Fact]
	public void ClockShowsMinutesAndSecondsAndRunsOutOnce()
	{
		Scenes.Start(2);
		Scenes.level.timeLeft = 125.7f;
		// Six frames of 1/60 s take 125.7 to about 125.6, which is 2 minutes 5 seconds, so the
		// clock label is 02:05.
		Run("wait 0.1");
		Assert.True(Shows("02:05"));
		// 7560 more frames go well past the 125.6 s left, yet the clock is expected to stop at
		// exactly 0.
		Run("wait 126");
		Assert.True(CarRunOver());
		Assert.True(Shows("Game Over"));
		Assert.Equal(0, Scenes.level.timeLeft);
		Assert.Equal("true", PlayerPrefs.GetString("ShowAddfullscreen"));
		// Clearing the ad flag and waiting on Game Over checks that running out of time writes it
		// only once.
		PlayerPrefs.SetString("ShowAddfullscreen", "false");
		Run("wait 1");
		Assert.Equal("false", PlayerPrefs.GetString("ShowAddfullscreen"));
	}

	[Fact]
	public void GameOverOffersMoreGamesAndPlayAgain()
	{
		Scenes.Start(2);
		// 91 s of frames runs out the 90 s clock, and the click then hits More Games.
		Run("wait 91", "click 500 560");
		Assert.Equal(new[] { "https://play.google.com/store/apps/developer?id=SampleStudio" }, Engine.urls);
		Run("click 500 300");
		Assert.Equal(2, Application.loadedLevel);
		// Play Again reloads scene 2, whose Build makes a new level object with the full limit.
		Assert.Equal(Scenes.TimeLimit, Scenes.level.timeLeft);
	}

	[Fact]
	public void ParkingClearsTheLevelAndUnlocksTheNextStage()
	{
		Scenes.Start(2);
		Run("park", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString("level2Cleared"));
		Assert.True(CarRunOver());
		// After 1 s the clear is saved and the run is over, but the clear screen waits for the 2 s
		// delay.
		float stopped = Scenes.level.timeLeft;
		Assert.False(Shows("Level Clear"));
		Run("wait 1.1");
		// The value is unchanged after 66 more frames, so the clock no longer runs once the level
		// is cleared.
		Assert.Equal(stopped, Scenes.level.timeLeft);
		Assert.True(Shows("Level Clear"));
		Run("click 500 300");
		Assert.Equal(3, Application.loadedLevel);
		// Start does not reset boatselect, so setting it opens the stage grid at once; 400,260 is
		// stage 2, scene 3.
		MainMenu.boatselect = true;
		Scenes.Start(0);
		Run("click 400 260");
		Assert.Equal(3, Application.loadedLevel);
	}

	// The top button is Next but on level 4 (Play Again) and level 8 (Home); level 8 unlocks none.
	[Theory]
	[InlineData(2, 3)]
	[InlineData(3, 4)]
	[InlineData(4, 5)]
	[InlineData(5, 5)]
	[InlineData(6, 6)]
	[InlineData(7, 7)]
	[InlineData(8, 8)]
	[InlineData(9, 0)]
	public void EachLevelUnlocksItsSuccessorAndItsTopButtonLoadsAFixedScene(int scene, int loaded)
	{
		Scenes.Start(scene);
		// 2.1 s passes the 2 s delay, so the clear screen is drawn before its top button is
		// clicked.
		Run("park", "wait 2.1", "click 500 300");
		// Only the played scene's own key is written; for example, scene 2 writes level2Cleared
		// and no other.
		for (int key = 2; key <= 9; key++)
			Assert.Equal(key == scene && scene < 9 ? "true" : "", PlayerPrefs.GetString("level" + key + "Cleared"));
		Assert.Equal(loaded, Application.loadedLevel);
	}

	[Fact]
	public void TrailerLevelClearsOnlyWithTheTrailerParked()
	{
		Scenes.Start(2);
		// This is set before any frame runs, so the first park already counts as one on a trailer
		// level.
		Scenes.level.isTrailer = true;
		Run("park", "wait 2.1");
		Assert.Equal("", PlayerPrefs.GetString("level2Cleared"));
		Assert.False(Shows("Level Clear"));
		Scenes.level.trailerParked = true;
		Run("wait 2.1");
		Assert.Equal("true", PlayerPrefs.GetString("level2Cleared"));
		Assert.True(Shows("Level Clear"));
	}

	// The pause button still shows on a clear screen; Next at 500,270 is clear of Continue.
	[Fact]
	public void NextLevelAfterPausingOnTheClearScreenLoadsItRunning()
	{
		Scenes.Start(2);
		Run("park", "wait 2.1", "click 40 50", "click 500 270", "wait 1");
		Assert.Equal(3, Application.loadedLevel);
		// Time.deltaTime is timeScale/60, so a lower clock proves that the pause's zero scale was
		// undone before the load.
		Assert.True(Scenes.level.timeLeft < Scenes.TimeLimit);
	}

	[Fact]
	public void LevelClearOffersPlayAgainAndHome()
	{
		Scenes.Start(2);
		Run("park", "wait 2.1", "click 500 440");
		Assert.Equal(2, Application.loadedLevel);
		// A reload builds a fresh level, so the earlier park is forgotten and a second one is
		// needed.
		Assert.False(Scenes.level.carParked);
		Run("park", "wait 2.1", "click 500 570");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void CrashShowsGameOverWithItsSoundOnlyWhenSoundIsOn(int soundt, bool sound)
	{
		// This is set before Start so that the level reads it when it loads.
		PlayerPrefs.SetInt("soundt", soundt);
		Scenes.Start(2);
		Run("crash");
		Assert.True(CarRunOver());
		Assert.True(Shows("Game Over"));
		Assert.Equal(sound, Engine.sounds.Contains("Level"));
	}

	[Fact]
	public void CargoLossEndsTheRunOnTheGameOverScreen()
	{
		Scenes.Start(2);
		Run("cargo");
		float stopped = Scenes.level.timeLeft;
		Run("wait 1");
		Assert.True(CarRunOver());
		// cargo reaches CargoLost through SendMessage before one frame runs, and the next 60
		// frames leave the clock untouched.
		Assert.Equal(stopped, Scenes.level.timeLeft);
		Assert.True(Shows("Game Over"));
		Run("click 500 300");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(Scenes.TimeLimit, Scenes.level.timeLeft);
	}

	[Fact]
	public void PauseHoldsClockAndParkingUntilContinue()
	{
		Scenes.Start(2);
		Run("click 40 50");
		// With a zero scale each frame's deltaTime is 0, so the second below cannot move the
		// clock.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Shows("Game Pause"));
		float held = Scenes.level.timeLeft;
		Run("park", "wait 1");
		Assert.Equal(held, Scenes.level.timeLeft);
		Assert.Equal("", PlayerPrefs.GetString("level2Cleared"));
		// The park sent while paused is acted on only once Continue lets frames run again.
		Run("click 500 350", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Scenes.level.timeLeft < held);
		Assert.Equal("true", PlayerPrefs.GetString("level2Cleared"));
	}

	[Fact]
	public void HomeFromPauseLoadsTheMenuRunning()
	{
		Scenes.Start(2);
		Run("click 40 50", "click 500 500");
		Assert.Equal(0, Application.loadedLevel);
		// timeScale is static and survives a load, so Home itself must set it back to 1.
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void CameraButtonActivatesTheNextCameraOnlyAndWraps()
	{
		Scenes.Start(2);
		GameObject[] cameras = Scenes.level.camarray;
		for (int click = 1; click <= 5; click++)
		{
			// Click k leaves only camera k mod 5 active, so the fifth click wraps around to camera
			// 0.
			Run("click 950 50");
			for (int i = 0; i < cameras.Length; i++)
				Assert.Equal(i == click % 5, cameras[i].activeSelf);
		}
	}
}
