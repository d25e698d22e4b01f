/*
 * Drives the game through Program the way the example host does. Each test writes the prefs file,
 * launches, presses GUIManager buttons by name or calls them straight on gui, then checks panels,
 * texts, prefs and what was printed. A direct call runs with no frame after it, so a Press("")
 * follows when the result needs one second of game time to pass. A scene that a button asks for is
 * loaded only at the end of its Press.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each thing the game offers a player.
/// </summary>
public class JobTests : GameTest
{
	[Fact]
	public void OpenGameShowsMenuWithSavedCoins()
	{
		// The prefs file holds only this line, so every other pref reads as its default.
		Launch("Totalcoins=1200");
		Assert.True(gui.mainMenuObj.activeSelf);
		Assert.False(gui.quitObj.activeSelf);
		Assert.Equal("1200", gui.MainMenuCoins.text);
	}

	[Fact]
	public void HowToPlayShowsPanelAndCoins()
	{
		Launch("Totalcoins=30");
		Press("OnHowToPlay");
		Assert.True(gui.howToPlayObj.activeSelf);
		Assert.False(gui.mainMenuObj.activeSelf);
		Assert.Equal("30", gui.howtoplaycoins.text);
		Assert.Contains("sound: buttonClick", output.ToString());
	}

	[Fact]
	public void OptionsShowSavedControlAndSwitchIt()
	{
		Launch();
		Press("OnOptions");
		Assert.True(gui.OptionsObj.activeSelf);
		Assert.True(gui.TouchButton.activeSelf);
		Assert.False(gui.TiltButton.activeSelf);
		Press("OnTilt");
		// The check reads the file and not memory, so OnTilt must save prefs at once.
		Assert.Contains("Controls=0", File.ReadAllText(Engine.prefsFile));
		// Program.Launch rereads the file without rewriting it, so the tilt choice has to survive
		// a relaunch.
		Program.Launch();
		Press("OnOptions");
		Assert.True(gui.TiltButton.activeSelf);
		Assert.False(gui.TouchButton.activeSelf);
		// Press looks the handler up by its exact name, odd capitals included.
		Press("OnTOuch");
		Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
		Assert.True(gui.TouchButton.activeSelf);
	}

	[Fact]
	public void RecordsShowBestKillsAndCoinsOverMenu()
	{
		Launch("Totalcoins=50", "bestkills=9");
		Press("OnRecords");
		Assert.True(gui.RecordObj.activeSelf);
		// Records opens over the menu, which stays shown.
		Assert.True(gui.mainMenuObj.activeSelf);
		Assert.Equal("9", gui.KillOnRecord.text);
		Assert.Equal("50", gui.CoinOnRecord.text);
	}

	[Fact]
	public void StoreShowsItsPanel()
	{
		Launch();
		Press("OnStore");
		Assert.True(gui.StoreObj.activeSelf);
		Assert.True(gui.StoreClickObj.activeSelf);
		Assert.Equal(GameManager.MainStates.STORE, GameManager.Instance.mainstate);
	}

	[Fact]
	public void WeaponsScreenAndNextShowBothPages()
	{
		Launch();
		Press("onWeaponsScreen");
		Assert.True(gui.WeaponsObj.activeSelf);
		Press("onNext");
		Assert.True(gui.Weapons2Obj.activeSelf);
		Assert.False(gui.WeaponsObj.activeSelf);
	}

	[Theory]
	[InlineData("OnPlay", "Gun1Obj", "huntingcoins")]
	[InlineData("OnHunting", "Gun1Obj", "huntingcoins")]
	[InlineData("OnModern", "Gun2Obj", "Moderncoins")]
	[InlineData("OnDelta", "Gun3Obj", "Deltacoins")]
	[InlineData("OnVictor", "Gun4Obj", "Victorcoins")]
	public void GunScreensShowWithCoins(string button, string panel, string coins)
	{
		Launch("Totalcoins=1200");
		Press(button);
		Assert.True(Panel(panel).activeSelf);
		Assert.False(gui.mainMenuObj.activeSelf);
		// TextOf finds the coins text by field name; it must show the saved 1200 on each gun
		// screen.
		Assert.Equal("1200", TextOf(coins));
	}

	[Fact]
	public void BuyingModernUnlocksItForGood()
	{
		Launch("Totalcoins=1200");
		Press("OnModern");
		// Called directly, so no frame has passed and the success message and the buy button are
		// both still shown; 1200 minus Modern's 1000 leaves 200.
		gui.BuyModern();
		Assert.Equal("200", gui.Moderncoins.text);
		Assert.True(gui.ModernSuccess.activeSelf);
		Assert.True(gui.buyModern.activeSelf);
		// After one second the buy button and both lock signs are expected hidden.
		Press("");
		Assert.False(gui.buyModern.activeSelf);
		Assert.False(gui.MSG1Lock.activeSelf);
		Assert.False(gui.MSG2Lock.activeSelf);
		// With 200 coins left, a second purchase must fail.
		Press("BuyModern");
		Assert.True(gui.ModernFail.activeSelf);
		Press("OnQuit");
		// OnQuit saves prefs, so the relaunch reads back both the 200 coins and the unlock.
		Program.Launch();
		Assert.Equal("200", gui.MainMenuCoins.text);
		Assert.False(gui.buyModern.activeSelf);
	}

	[Fact]
	public void EquipSavesGunOrShowsMessageForAWhile()
	{
		// Starting from CurrentGun=2 shows that EquipGun1 writes 0 rather than leaving the pref as
		// it was.
		Launch("CurrentGun=2");
		Press("OnHunting", "EquipGun1");
		Assert.Equal(0, PlayerPrefs.GetInt("CurrentGun"));
		Assert.True(gui.mainMenuObj.activeSelf);
		Press("OnDelta", "EquipGun3");
		Assert.True(gui.notpurchasedDelta.activeSelf);
		// One second later the not-purchased message is gone while the Delta panel stays.
		Press("");
		Assert.False(gui.notpurchasedDelta.activeSelf);
		Assert.True(gui.Gun3Obj.activeSelf);
	}

	[Fact]
	public void StartMissionOpensMissionThenStartLevelTheGame()
	{
		Launch("Totalcoins=200");
		Press("OnStartMission");
		// OnStartMission asks LoadLevel for myScene, Press loads it after the frame, and
		// GameManager.Awake opens that scene on MISSION.
		Assert.Equal("myScene", Application.loadedLevelName);
		Assert.True(gui.missionObj.activeSelf);
		Assert.Equal("200", gui.Missioncoins.text);
		Press("StartLevel");
		Assert.True(gui.gameHUDObj.activeSelf);
		Assert.False(gui.missionObj.activeSelf);
	}

	[Fact]
	public void HudShowsEquippedGunAndShootingUsesTheClip()
	{
		// CurrentGun=1 is Modern: 30 loaded and 90 spare, so one shot leaves 29.
		Launch("CurrentGun=1", "Totalcoins=5");
		Press("OnStartMission", "StartLevel");
		Assert.Equal("30", gui.inGamebullets.text);
		Assert.Equal("90", gui.inGameMagazine.text);
		// Kills are set by hand because no enemy scripts run here.
		ScoreManager.Instance.currentKills = 4;
		Press("onShoot");
		Assert.Equal("29", gui.inGamebullets.text);
		Assert.Equal("4", gui.Kills.text);
		Assert.Equal("5", gui.Ingamecoins.text);
	}

	[Fact]
	public void PauseCopiesCountersAndResumeRestartsTime()
	{
		Launch("Ads=1", "Totalcoins=8");
		// No CurrentGun pref means the hunting gun, so one shot takes the clip from 5 to 4 with 20
		// spare, the numbers the pause panel must copy.
		Press("OnStartMission", "StartLevel", "onShoot");
		ScoreManager.Instance.currentKills = 2;
		// The back key during the game pauses it, and time stops.
		Press("Escape");
		Assert.True(gui.pauseObj.activeSelf);
		Assert.False(gui.gameHUDObj.activeSelf);
		Assert.Equal("2", gui.inPauseKills.text);
		Assert.Equal("4", gui.inPauseBullets.text);
		Assert.Equal("20", gui.inPauseMaganize.text);
		Assert.Equal("8", gui.Pausecoins.text);
		Assert.Equal(0, Time.timeScale);
		Press("OnResume");
		Assert.True(gui.gameHUDObj.activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData(1, "FillgameOverObj", "GameOverKillszombieinvated", "GameOverClipszombieinvated", "GameOverMagazinezombieinvated", "GameOvercoinszombieinvated")]
	[InlineData(2, "KillgameOverObj", "GameOverKillskillallies", "GameOverClipskillallies", "GameOverMagazinekillallies", "GameOvercoinskillallies")]
	public void GameOverFillsItsPanelAndSavesCoins(int what, string panel, string kills, string clip, string magazine, string coins)
	{
		Launch();
		Press("OnStartMission", "StartLevel", "onShoot");
		ScoreManager.Instance.totalCoins = 25;
		ScoreManager.Instance.currentKills = 7;
		gui.what = what;
		// Called straight on gui; the empty line after it lets a second pass before the checks.
		// what 1 picks the fill panel and 2 the kill panel.
		gui.GameOver();
		Press("");
		Assert.True(Panel(panel).activeSelf);
		Assert.False(gui.gameHUDObj.activeSelf);
		Assert.Equal("7", TextOf(kills));
		Assert.Equal("4", TextOf(clip));
		Assert.Equal("20", TextOf(magazine));
		Assert.Equal("25", TextOf(coins));
		// Coins and kills must reach prefs, bestkills rising from 0 to 7.
		Assert.Equal(25, PlayerPrefs.GetInt("Totalcoins"));
		Assert.Equal(7, PlayerPrefs.GetInt("bestkills"));
	}

	[Fact]
	public void QuitInGameSavesCoinsAndRestartReloadsMission()
	{
		Launch();
		// Restart reloads the gameplay scene, which opens on the mission panel.
		Press("OnStartMission", "StartLevel", "OnRestart");
		Assert.True(gui.missionObj.activeSelf);
		Press("StartLevel");
		ScoreManager.Instance.totalCoins = 40;
		Press("OnQuitInGame");
		Assert.Equal("main menui", Application.loadedLevelName);
		// The new menu scene's ScoreManager reads Totalcoins in Awake, so seeing 40 shows that
		// OnQuitInGame saved the coins before the load.
		Assert.Equal("40", gui.MainMenuCoins.text);
		Press("OnStartMission", "StartLevel");
		gui.what = 2;
		gui.GameOver();
		// After game over and one second, the back key must return to the menu scene.
		Press("", "Escape");
		Assert.Equal("main menui", Application.loadedLevelName);
		Assert.True(gui.mainMenuObj.activeSelf);
	}

	[Fact]
	public void BackKeyGoesToQuitPromptAndBackAndQuitEnds()
	{
		Launch();
		Press("Escape");
		Assert.True(gui.quitObj.activeSelf);
		Assert.False(gui.mainMenuObj.activeSelf);
		// A second back key closes the quit prompt and shows the menu again.
		Press("Escape");
		Assert.True(gui.mainMenuObj.activeSelf);
		// Set only in memory, so finding it in the file proves that quitting saved prefs.
		PlayerPrefs.SetInt("Controls", 0);
		Press("OnQuit");
		Assert.True(Engine.quitting);
		Assert.Contains("Controls=0", File.ReadAllText(Engine.prefsFile));
	}

	/// <summary>
	/// "Ads" 0 asks for an ad at the quit prompt, FreeCoinsAds, pause and game over; any other
	/// value stops time instead at the last three.
	/// </summary>
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void AdsPrefAsksForAnAdOrStopsTime(int ads)
	{
		Launch("Ads=" + ads);
		bool on = ads == 0;
		// With Ads 0 the quit prompt asks for an ad; with either value time keeps running there.
		// The second Escape closes the prompt.
		Expect(on, false, "Escape");
		Expect(false, false, "Escape");
		Expect(on, !on, "FreeCoinsAds");
		// Starting the level must leave time at 1 again before the pause check.
		Expect(false, false, "OnStartMission", "StartLevel");
		Expect(on, !on, "OnPause");
		Expect(false, false, "OnResume");
		gui.what = 1;
		gui.GameOver();
		Expect(on, !on, "");
	}

	void Expect(bool adAsked, bool timeStopped, params string[] lines)
	{
		// The AdsManager instance and its count last across tests, so the check compares with the
		// count taken before these lines.
		int asked = AdsManager.Instance.asked;
		Press(lines);
		Assert.Equal(adAsked ? asked + 1 : asked, AdsManager.Instance.asked);
		Assert.Equal(timeStopped ? 0 : 1, Time.timeScale);
	}

	[Fact]
	public void LinksOpenStoreAddresses()
	{
		Launch();
		Press("MoreApps", "FlAC", "ZSF");
		// Each link prints one open line for a store page, so three presses give three matches.
		Assert.Equal(3, Regex.Matches(output.ToString(), "open https://play.google.com/store/apps/").Count);
	}

	[Fact]
	public void ShareClicksCoinPurchaseLogsAndEmptyHandlersDoNothing()
	{
		Launch();
		// Cleared so that only what these calls print is checked.
		output.GetStringBuilder().Clear();
		gui.share();
		// share must do nothing but play the click.
		Assert.Equal("sound: buttonClick", output.ToString().Trim());
		gui.CoinPurchase();
		Assert.Contains("PurchaseCoins", output.ToString());
		output.GetStringBuilder().Clear();
		gui.NoAds();
		gui.AdsCall();
		gui.gameoverTimeScale();
		// A frame passes too, and still nothing may print.
		Press("");
		Assert.Equal("", output.ToString());
	}
}
