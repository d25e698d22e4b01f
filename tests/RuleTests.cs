/*
 * Checks the edges of the game's rules through the same launch-and-press harness: a price met
 * exactly or missed by one coin, equipping only owned guns, leaving each menu screen with the back
 * key, calls due after a delay waiting while time is stopped, reloading an empty clip, and best
 * kills never dropping.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The rules the screens rest on: prices, equipping, the back key, game time, ammo and best kills.
/// </summary>
public class RuleTests : GameTest
{
	[Theory]
	[InlineData("BuyModern", 1000, "ModernLock", "ModernSuccess", "ModernFail", "buyModern")]
	[InlineData("BuyDelta", 5000, "DeltaLock", "DeltaSuccess", "DeltaFail", "buyDelta")]
	[InlineData("BuyVictor", 15000, "VictorLock", "VictorSuccess", "VictorFail", "buyVictor")]
	public void ExactPriceBuysAndOneCoinShortDoesNot(string buy, int price, string lockKey, string success, string fail, string button)
	{
		// One coin short, for example 999 for Modern, must leave coins, the lock pref and the buy
		// button as they were.
		Launch("Totalcoins=" + (price - 1));
		Press(buy);
		Assert.True(Panel(fail).activeSelf);
		Assert.False(Panel(success).activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt(lockKey));
		Assert.Equal(price - 1, ScoreManager.Instance.totalCoins);
		Assert.True(Panel(button).activeSelf);
		// Exactly the price is enough: 1000 minus 1000 leaves 0 coins saved.
		ScoreManager.Instance.totalCoins = price;
		Press(buy);
		Assert.True(Panel(success).activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt(lockKey));
		Assert.Equal(0, PlayerPrefs.GetInt("Totalcoins"));
		Assert.False(Panel(button).activeSelf);
	}

	[Theory]
	[InlineData("EquipGun2", "ModernLock", 1, "notpurchasedModern")]
	[InlineData("EquipGun3", "DeltaLock", 2, "notpurchasedDelta")]
	[InlineData("EquipGun4", "VictorLock", 3, "notpurchasedVictor")]
	public void EquipNeedsTheGunOwned(string equip, string lockKey, int index, string message)
	{
		Launch();
		Press("OnVictor", equip);
		Assert.True(Panel(message).activeSelf);
		// The default of -1 tells an unset pref from a saved 0, so a refused equip must not write
		// CurrentGun at all.
		Assert.Equal(-1, PlayerPrefs.GetInt("CurrentGun", -1));
		// Set straight in memory; a lock key at 1 is what lets the same equip through.
		PlayerPrefs.SetInt(lockKey, 1);
		Press(equip);
		Assert.Equal(index, PlayerPrefs.GetInt("CurrentGun"));
		Assert.True(gui.mainMenuObj.activeSelf);
	}

	/// <summary>
	/// Store, weapons and records go back through BackTOMenu, which alone leaves RecordClickObj on.
	/// </summary>
	[Theory]
	[InlineData("OnStore", "StoreObj", true)]
	[InlineData("onWeaponsScreen", "WeaponsObj", true)]
	[InlineData("OnRecords", "RecordObj", true)]
	[InlineData("OnVictor", "Gun4Obj", false)]
	[InlineData("OnHowToPlay", "howToPlayObj", false)]
	[InlineData("OnOptions", "OptionsObj", false)]
	public void BackKeyLeavesEachMenuScreenForTheMenu(string button, string panel, bool throughBackToMenu)
	{
		Launch();
		Press(button, "Escape");
		Assert.Equal(GameManager.MainStates.MENU, GameManager.Instance.mainstate);
		Assert.True(gui.mainMenuObj.activeSelf);
		Assert.False(Panel(panel).activeSelf);
		Assert.Equal(throughBackToMenu, gui.RecordClickObj.activeSelf);
	}

	[Fact]
	public void InvokeWaitsWhileTimeIsStopped()
	{
		Launch("Ads=1");
		// Ads=1 makes FreeCoinsAds stop time, so both empty frames add no game time and the
		// message from EquipGun3 stays.
		Press("EquipGun3", "FreeCoinsAds", "", "");
		Assert.True(gui.notpurchasedDelta.activeSelf);
		// BackTOMenu must hide the message.
		Press("BackTOMenu");
		Assert.False(gui.notpurchasedDelta.activeSelf);
	}

	[Fact]
	public void EmptyClipReloadsUpToClipSizeAndNoAmmoDoesNothing()
	{
		Launch();
		Press("OnStartMission", "StartLevel");
		var gun = GunHanddle.instance.CurrentGun;
		gun.Clip = 0;
		gun.Magazine = 12;
		// Hunting gun, clip size 5: min(5, 12) loads 5 and leaves 7 spare, then the shot takes the
		// clip to 4.
		Press("onShoot");
		Assert.Equal(4, gun.Clip);
		Assert.Equal(7, gun.Magazine);
		gun.Clip = 0;
		gun.Magazine = 2;
		// min(5, 2) loads 2 and empties the magazine; the shot leaves 1.
		Press("onShoot");
		Assert.Equal(1, gun.Clip);
		Assert.Equal(0, gun.Magazine);
		gun.Clip = 0;
		// Both empty: nothing is loaded, the shot does nothing and the HUD shows 0.
		Press("onShoot");
		Assert.Equal(0, gun.Clip);
		Assert.Equal(0, gun.Magazine);
		Assert.Equal("0", gui.inGamebullets.text);
	}

	[Fact]
	public void BestKillsStayAtTheHighest()
	{
		Launch();
		Press("OnStartMission", "StartLevel");
		ScoreManager.Instance.currentKills = 7;
		gui.what = 2;
		gui.GameOver();
		Press("OnRestart", "StartLevel");
		// A lower second run must not bring bestkills below 7.
		ScoreManager.Instance.currentKills = 3;
		gui.what = 2;
		gui.GameOver();
		Press("OnQuitInGame", "OnRecords");
		Assert.Equal("7", gui.KillOnRecord.text);
	}
}
