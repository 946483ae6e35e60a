/*
 * Drives scene 0, the menu, through Scenes.Run and checks what it saves to PlayerPrefs, which
 * scene it loads, the sounds it records and the ads each stub counts. Tests seed the prefs, static
 * menu flags or the ad stub before Scenes.Start, because the menu reads them while it loads. A
 * click changes loadedLevel only at the end of its frame, when the pending LoadLevel runs.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Clicks are screen pixels of the 1024x768 screen, half the menu's 2048x1536 design: the boat
// button is at 700,600, Back at 80,680, stages 1 to 4 at x 200, 400, 600, 800 on y 260 and
// stages 5 to 8 on y 450.
public class MenuTests : SceneTest {

	static MainMenu Menu()
	{
		// Finds the menu's script on the object that Build names Menu, so a test can change its
		// fields after the load.
		return Engine.objects.Find(o => o.name == "Menu").GetComponent<MainMenu>();
	}

	[Fact]
	public void FirstRunWritesSoundOnAndFirstStageAndStartsUnityAds()
	{
		Scenes.Start(0);
		// Reset leaves PlayerPrefs empty, so these values are the defaults that the menu writes on
		// a first run.
		Assert.Equal(1, PlayerPrefs.GetInt("soundt"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockStageboat11"));
		Assert.NotNull(Advertisement.gameId);
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(0, false)]
	public void LaterRunPlaysTheMusicOnlyWithSoundOn(int soundt, bool music)
	{
		PlayerPrefs.SetInt("soundt", soundt);
		Scenes.Start(0);
		Assert.Equal(music, Engine.sounds.Contains("Menu"));
	}

	[Fact]
	public void RestartHidesTheMenuForOneLoad()
	{
		PlayerPrefs.SetInt("Restart", 1);
		Scenes.Start(0);
		Run("click 700 600");
		// The hidden menu draws nothing, so the click hits no button and no scene loads.
		Assert.Empty(Engine.drawn);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(0, PlayerPrefs.GetInt("Restart"));
		// Restart was cleared to 0, so this load shows the menu and the boat button works.
		Scenes.Start(0);
		Run("click 700 600");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void BoatButtonLoadsTheFirstLevelWithClickSoundAndInterstitial()
	{
		Scenes.Start(0);
		Run("click 700 600");
		Assert.Equal(1, Application.loadedLevel);
		// Menu is the music recorded at load, and it comes before the click sound.
		Assert.Equal(new[] { "Menu", "Buttonclicksound" }, Engine.sounds);
		Assert.Equal(1, GoogleMobileAdsDemoScript.interstitialsShown);
		Assert.Equal(0, Advertisement.shown);
	}

	[Fact]
	public void BoatButtonShowsAReadyUnityAdAndIsSilentWithSoundOff()
	{
		PlayerPrefs.SetInt("soundt", 0);
		// IsReady returns this flag, so the boat button shows a Unity ad in place of the
		// interstitial.
		Advertisement.readyForTest = true;
		Scenes.Start(0);
		Run("click 700 600");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Empty(Engine.sounds);
		Assert.Equal(1, Advertisement.shown);
		Assert.Equal(0, GoogleMobileAdsDemoScript.interstitialsShown);
	}

	[Fact]
	public void BoatButtonDoesNothingWhileSettingsShow()
	{
		Scenes.Start(0);
		Menu().showsettings = true;
		Run("click 700 600");
		Assert.Equal(0, Application.loadedLevel);
		Assert.DoesNotContain("Buttonclicksound", Engine.sounds);
	}

	[Fact]
	public void StageOneLoadsScene2()
	{
		MainMenu.boatselect = true;
		Scenes.Start(0);
		Run("click 200 260");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BackLeavesTheStageGridForTheBoatButton()
	{
		MainMenu.boatselect = true;
		Scenes.Start(0);
		Run("click 80 680");
		Assert.False(MainMenu.boatselect);
		Run("click 700 600");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Theory]
	[InlineData(2, 400, 3)]
	[InlineData(3, 600, 4)]
	[InlineData(4, 800, 5)]
	public void StagesTwoToFourOpenOnlyWhenTheirKeyReadsTrue(int stage, int x, int scene)
	{
		MainMenu.boatselect = true;
		// A capitalised True leaves the stage locked, so the match is exact; the second click,
		// with no reload, finds lowercase true.
		PlayerPrefs.SetString("level" + stage + "Cleared", "True");
		Scenes.Start(0);
		Run("click " + x + " 260");
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetString("level" + stage + "Cleared", "true");
		Run("click " + x + " 260");
		Assert.Equal(scene, Application.loadedLevel);
	}

	[Fact]
	public void StagesFiveToEightStayLocked()
	{
		MainMenu.boatselect = true;
		for (int stage = 5; stage <= 8; stage++)
			PlayerPrefs.SetString("level" + stage + "Cleared", "true");
		Scenes.Start(0);
		// The keys for stages 5 to 8 are all true, yet each click on the second row leaves the
		// menu in place.
		Run("click 200 450", "click 400 450", "click 600 450", "click 800 450");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void ReturnFromALevelShowsOneFullscreenAd()
	{
		Scenes.Start(1);
		// Home on Game Over loads the menu, which shows one interstitial and writes the flag
		// false, so a second menu load shows none.
		Run("crash", "click 500 430");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1, GoogleMobileAdsDemoScript.interstitialsShown);
		Assert.Equal("false", PlayerPrefs.GetString("ShowAddfullscreen"));
		Scenes.Start(0);
		Assert.Equal(1, GoogleMobileAdsDemoScript.interstitialsShown);
	}

	[Fact]
	public void FullscreenAdIsAUnityAdWhenOneIsReady()
	{
		// With the flag set as a return from a level leaves it and an ad ready, the menu's
		// fullscreen ad goes to Unity Ads.
		PlayerPrefs.SetString("ShowAddfullscreen", "true");
		Advertisement.readyForTest = true;
		Scenes.Start(0);
		Assert.Equal(1, Advertisement.shown);
		Assert.Equal(0, GoogleMobileAdsDemoScript.interstitialsShown);
	}
}
