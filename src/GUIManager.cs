/*
 * Drives the game's menus, HUD and weapon shop from the shared GameManager.Instance.mainstate
 * value. Button handlers set that state, and some also switch panels themselves. Each frame,
 * Update shows the panel set for the current state and refreshes coin, kill and ammo text from
 * ScoreManager and GunHanddle. Purchases, the equipped gun and control settings are stored in
 * PlayerPrefs under keys such as "Totalcoins", "ModernLock", "DeltaLock", "VictorLock",
 * "CurrentGun" and "Controls". Most state branches in Update switch panels only while their target
 * panel is inactive, so the SetActive work runs once per state change rather than every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Net.NetworkInformation;
using UnityEngine.SocialPlatforms;

public class GUIManager : MonoBehaviour
{
	/// <summary>
	/// Backing field for Instance, assigned in Awake; it stays null until this component has woken.
	/// </summary>
	static GUIManager instance;
	public GameObject getAmo;
	public GameObject nointernet;
	public GameObject noads;
	public GameObject headshot;
	public GameObject watchbomber;
    #region Text Variables

    public Text howtoplaycoins;
	public Text Recordcoins;
	public Text Optionscoins;
	public Text Quitcoins;
	public Text GameOvercoins;
	public Text GameOvercoinskillallies;
	public Text GameOverKillskillallies;
	public Text GameOverClipskillallies;
	public Text GameOverMagazinekillallies;
	public Text GameOvercoinszombieinvated;
	public Text GameOverKillszombieinvated;
	public Text GameOverClipszombieinvated;
	public Text GameOverMagazinezombieinvated;
	public Text MainMenuCoins;	
	public Text Missioncoins;	
	public Text huntingcoins;	
	public Text Moderncoins;	
	public Text Deltacoins;	
	public Text Victorcoins;	
	public Text Weaponscoins;
	public Text Ingamecoins;
	public Text inGamebullets;
	public Text inGameMagazine;
	public Text inPauseBullets;
	public Text inPauseMaganize;
    public Text inPauseKills;
    public Text Pausecoins;
    public Text coins;
	public Text coins1;
	public Text Kills;
	public Text KillOnRecord;
	public Text CoinOnRecord;
	int coinss;
	#endregion
	#region GameObject Variables
	public GameObject StoreClickObj;
	public GameObject StoreObj;
	public GameObject WeaponsClickObj;
	public GameObject WeaponsObj;
	public GameObject Weapons2ClickObj;
	public GameObject Weapons2Obj;
	public GameObject mainMenuObj;
	public GameObject gameHUDObj;
	public GameObject startObj;

	public GameObject Gun1Obj;
	public GameObject Gun2Obj;
	public GameObject Gun3Obj;
	public GameObject Gun4Obj;
	public Text GunCoins;

	public GameObject pauseObj;
	public GameObject missionObj;
	public GameObject KillgameOverObj;
	public GameObject FillgameOverObj;
	public GameObject howToPlayObj;
	public GameObject OptionsObj;
	public GameObject RecordObj;
	public GameObject RecordClickObj;
	public GameObject quitObj;


	public GameObject notpurchasedDelta;
	public GameObject notpurchasedModern;
	public GameObject notpurchasedVictor;

	public GameObject buyModern;
	public GameObject buyDelta;
	public GameObject buyVictor;

	public GameObject ModernSuccess;
	public GameObject DeltaSuccess;
	public GameObject VictorSuccess;
	public GameObject ModernFail;
	public GameObject DeltaFail;
	public GameObject VictorFail;
	public GameObject AmmoFail;

    public GameObject healthSlider;
    public GameObject TiltButton;
    public GameObject TouchButton;
	public GameObject Bomb;
	
	float panelTime;
	#endregion
	#region NormalVariables


	/// <summary>
	/// Chooses which game-over screen GameOver fills in: 1 selects GAMEOVERFILL and 2 selects
	/// GAMEOVERKILL. Any other value leaves the state unchanged, so neither game-over screen is
	/// shown.
	/// </summary>
	public int what;
	/// <summary>
	/// Lock overlays for the purchasable guns. Update hides each one once its PlayerPrefs lock key
	/// reads 1, and nothing in this class shows them again.
	/// </summary>
	public GameObject MSG2Lock;
    public GameObject D414G2Lock;
    public GameObject MSG1Lock;
    public GameObject D414G1Lock;
    public GameObject V576GLock;

	/// <summary>
	/// Activated by OnLeft and OnRight; neither is ever switched off in this class.
	/// </summary>
	public GameObject left;
	public GameObject right;


	#endregion
	#region AwakeVariables

	/// <summary>
	/// Returns whichever GUIManager ran Awake most recently. Callers that run before that Awake get
	/// null.
	/// </summary>
	public static GUIManager Instance
	{
		get
		{
			return instance;
		}
	}
	/// <summary>
	/// Time.timeScale is global and survives scene loads, so a scene entered while paused or frozen
	/// after a game over would otherwise start frozen. The sleep timeout keeps the screen from
	/// dimming during play.
	/// </summary>
	void Awake()
	{
		Time.timeScale = 1;
		instance = this;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void Start()
	{
		
	}

	#endregion
	#region AdCallBack
	public void AdsCall()
	{
		
	}
	#endregion
	public void NoAds()
	{
	}


	public void CoinPurchase()
	{
		Debug.Log("PurchaseCoins");
	}
	/// <summary>
	/// Loads the gameplay scene by name; the scene must be listed in the build settings for the
	/// load to succeed.
	/// </summary>
	public void OnStartMission()
	{
		SoundManager.Instance.onButtonClick();
		Application.LoadLevel("myScene");
	}
	/// <summary>
	/// Sets the coin label before changing state; the panel swap itself happens in Update's
	/// HOWTOPLAY branch on the next frame.
	/// </summary>
	public void OnHowToPlay()
	{
		SoundManager.Instance.onButtonClick();
		howtoplaycoins.text = ""+ScoreManager.Instance.totalCoins;
		GameManager.Instance.mainstate = GameManager.MainStates.HOWTOPLAY;
    }
	/// <summary>
	/// "Controls" defaults to 1 when it is unset, so a fresh install shows the touch button; 0
	/// means tilt. This matches the values written by OnTilt and OnTOuch.
	/// </summary>
	public void OnOptions()
	{
        if(PlayerPrefs.GetInt("Controls",1)==0)
        {
            TiltButton.SetActive(true);
            TouchButton.SetActive(false);
        }
        else
        {
            TiltButton.SetActive(false);
            TouchButton.SetActive(true);
        }
		Optionscoins.text = ""+ScoreManager.Instance.totalCoins;
		SoundManager.Instance.onButtonClick();
		GameManager.Instance.mainstate = GameManager.MainStates.OPTIONS;
    }
	/// <summary>
	/// Update has no RECORD branch, so this handler must switch every panel itself. "bestkills"
	/// reads 0 when nothing has been saved yet.
	/// </summary>
	public void OnRecords()
	{
		KillOnRecord.text = "" + PlayerPrefs.GetInt ("bestkills", 0);
		CoinOnRecord.text =""+ ScoreManager.Instance.totalCoins;
		SoundManager.Instance.onButtonClick();

		GameManager.Instance.mainstate = GameManager.MainStates.RECORD;

		StoreObj.SetActive(false);
		WeaponsObj.SetActive(false);
		Weapons2Obj.SetActive(false);
		WeaponsClickObj.SetActive(false);
		StoreClickObj.SetActive(false);
		gameHUDObj.SetActive(false);
		mainMenuObj.SetActive (true);
		Gun1Obj.SetActive (false);
		Gun2Obj.SetActive (false);
		Gun3Obj.SetActive (false);
		Gun4Obj.SetActive (false);
		pauseObj.SetActive (false);
		missionObj.SetActive (false);
		KillgameOverObj.SetActive (false);
		FillgameOverObj.SetActive (false);
		howToPlayObj.SetActive(false);
		OptionsObj.SetActive (false);
		RecordObj.SetActive (true);
		RecordClickObj.SetActive (false);
		quitObj.SetActive (false);
        CrossMarket.Hide();
    }

	public void MoreApps()
	{
		SoundManager.Instance.onButtonClick();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=MileVio");
	}
	public void share()
	{
		SoundManager.Instance.onButtonClick();
	}
	#region GoogleStuff
    #endregion
    /// <summary>
    /// With "Ads" unset or 0, an ad is requested through AdsManager; any other value stops game
    /// time instead.
    /// </summary>
    public void FreeCoinsAds()
    {
        SoundManager.Instance.onButtonClick();
        if (PlayerPrefs.GetInt("Ads", 0) == 0)
        {
            AdsManager.Instance.ShowUnityAdmobHeyzap();
        }
        else
            Time.timeScale = 0;
    }
    #region InGameFunctions
    void OnRight()
	{
		right.SetActive (true);
	}
	void OnLeft()
	{
		left.SetActive(true);
	}
	/// <summary>
	/// Restores normal time before firing, so a shot taken while time is frozen also resumes play.
	/// </summary>
	public void onShoot()
	{
        Time.timeScale = 1;
		GunHanddle.instance.Shoot();
	}
	public void OnQuit()
	{
		Application.Quit();
	}
	/// <summary>
	/// Writes the running coin total to PlayerPrefs before the scene change, so the total survives
	/// into the menu scene.
	/// </summary>
	public void OnQuitInGame()
	{
		PlayerPrefs.SetInt("Totalcoins",ScoreManager.Instance.totalCoins);
        Application.LoadLevel("main menui");
	}
	/// <summary>
	/// The time scale is reset first because pause or game over may have set it to 0, and the value
	/// would carry into the reloaded scene.
	/// </summary>
	public void OnRestart()
	{
		Time.timeScale = 1;
		SoundManager.Instance.onButtonClick();
		Application.LoadLevel("myScene");
	}
	/// <summary>
	/// Setting GAME lets Update's GAME branch show the HUD again, because the PAUSE branch hid
	/// gameHUDObj.
	/// </summary>
	public void OnResume()
	{
		SoundManager.Instance.onButtonClick();
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// The pause labels are filled once here and not refreshed afterwards, because Update refreshes
	/// live values only in the GAME state. Either an ad is requested or time is frozen. Invoke
	/// counts scaled time, so with timeScale at 0 the delayed call waits until time resumes.
	/// </summary>
	public void OnPause()
	{
		inPauseKills.text =  ScoreManager.Instance.currentKills.ToString();
		inPauseBullets.text = GunHanddle.instance.CurrentGun.Clip.ToString();
		inPauseMaganize.text = GunHanddle.instance.CurrentGun.Magazine.ToString();
		Pausecoins.text = ""+ScoreManager.Instance.totalCoins;
		SoundManager.Instance.onButtonClick();
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;

        if (PlayerPrefs.GetInt("Ads", 0) == 0)
        {
            AdsManager.Instance.ShowUnityAdmobHeyzap();
        }
        else
            Time.timeScale = 0;
        Invoke("AdsCall", 0.5f);
	}
	
	// Game Over Method
	public void gameoverTimeScale()
	{
	}
	/// <summary>
	/// Coins are saved before either branch runs, so they persist even when what is neither 1 nor
	/// 2.
	/// </summary>
	public void GameOver()
	{
		PlayerPrefs.SetInt("Totalcoins",ScoreManager.Instance.totalCoins);
		if(what==1)
		{
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVERFILL;
		GameOvercoinszombieinvated.text = ""+ScoreManager.Instance.totalCoins;
		// UpdateKills runs before currentKills is read, so the label shows the value after that
		// update. The panel switch and the ad request happen later, in Update's GAMEOVERFILL
		// branch.
		ScoreManager.Instance.UpdateKills();
		GameOverKillszombieinvated.text =""+ScoreManager.Instance.currentKills;
		GameOverClipszombieinvated.text = ""+GunHanddle.instance.CurrentGun.Clip;
		GameOverMagazinezombieinvated.text = ""+GunHanddle.instance.CurrentGun.Magazine;
	        }
		else
		if(what==2)
		{
			GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVERKILL;
			GameOvercoinskillallies.text = ""+ScoreManager.Instance.totalCoins;
			// Same order as the other branch; Update's GAMEOVERKILL branch then shows
			// KillgameOverObj.
			ScoreManager.Instance.UpdateKills();
			GameOverKillskillallies.text = ""+ScoreManager.Instance.currentKills;
			GameOverClipskillallies.text = ""+GunHanddle.instance.CurrentGun.Clip;
			GameOverMagazinekillallies.text = ""+GunHanddle.instance.CurrentGun.Magazine;
		}
		Invoke("AdsCall", 0.5f);
	}
	#endregion
	#region BuyScreens
	/// <summary>
	/// Update has no STORE branch, so the panels are switched here. The main menu, HUD, pause and
	/// game-over panels are left as they are, which assumes the call comes from the main menu.
	/// </summary>
	public void OnStore()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.STORE;
		Debug.Log("Store");
		SoundManager.Instance.onButtonClick();
		StoreObj.SetActive(true);
		StoreClickObj.SetActive(true);
		RecordClickObj.SetActive (false);
		WeaponsClickObj.SetActive(false);
		WeaponsObj.SetActive(false);
		Weapons2Obj.SetActive(false);
		Gun1Obj.SetActive (false);
		Gun2Obj.SetActive (false);
		Gun3Obj.SetActive (false);
		Gun4Obj.SetActive (false);
		howToPlayObj.SetActive(false);
		OptionsObj.SetActive (false);
		RecordObj.SetActive (false);
		quitObj.SetActive (false);
        CrossMarket.Hide();
    }


	/// <summary>
	/// WEAPONS also has no Update branch, so the first weapons page and its tab highlight are set
	/// up directly here.
	/// </summary>
	public void onWeaponsScreen()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.WEAPONS;
		Debug.Log("weaponmain");
		SoundManager.Instance.onButtonClick();
		StoreObj.SetActive(false);
		WeaponsObj.SetActive(true);
		WeaponsClickObj.SetActive(true);
		RecordClickObj.SetActive (false);
		StoreClickObj.SetActive(false);
		Weapons2Obj.SetActive(false);
		gameHUDObj.SetActive(false);
		mainMenuObj.SetActive(true);
		Gun1Obj.SetActive(false);
		Gun2Obj.SetActive(false);
		Gun3Obj.SetActive(false);
		Gun4Obj.SetActive(false);
		pauseObj.SetActive(false);
		missionObj.SetActive(false);
		KillgameOverObj.SetActive(false);
		FillgameOverObj.SetActive(false);
		howToPlayObj.SetActive(false);
		OptionsObj.SetActive(false);
		RecordObj.SetActive(false);
		quitObj.SetActive(false);
        CrossMarket.Hide();
    }
	/// <summary>
	/// Switches to the second weapons page without changing mainstate. The state stays WEAPONS, so
	/// Escape still returns through BackTOMenu.
	/// </summary>
	public void onNext()
	{
		Debug.Log("Weapon");
		SoundManager.Instance.onButtonClick();
		StoreObj.SetActive(false);
		WeaponsObj.SetActive(false);
		Weapons2Obj.SetActive(true);
		WeaponsClickObj.SetActive(true);
		StoreClickObj.SetActive(false);
		RecordClickObj.SetActive (false);
		gameHUDObj.SetActive(false);
		mainMenuObj.SetActive(true);
		Gun1Obj.SetActive(false);
		Gun2Obj.SetActive(false);
		Gun3Obj.SetActive(false);
		Gun4Obj.SetActive(false);
		pauseObj.SetActive(false);
		missionObj.SetActive(false);
		KillgameOverObj.SetActive(false);
		FillgameOverObj.SetActive(false);
		howToPlayObj.SetActive(false);
		OptionsObj.SetActive(false);
		RecordObj.SetActive(false);
		quitObj.SetActive(false);
        CrossMarket.Hide();
    }
	/// <summary>
	/// Opens the first gun screen, like OnHunting, and also calls CrossMarket.Hide.
	/// </summary>
	public void OnPlay()
	{
        huntingcoins.text = ""+ScoreManager.Instance.totalCoins;
        SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.GUN1;
        CrossMarket.Hide();
    }
    /// <summary>
    /// Saving immediately writes the choice to storage instead of waiting for the application to
    /// exit.
    /// </summary>
    public void OnTilt()
    {
        PlayerPrefs.SetInt("Controls", 0);
        PlayerPrefs.Save();
        TiltButton.SetActive(true);
        TouchButton.SetActive(false);
    }
    /// <summary>
    /// Stores 1 (touch), the same value OnOptions assumes when the key is missing.
    /// </summary>
    public void OnTOuch()
    {
        PlayerPrefs.SetInt("Controls", 1);
        TiltButton.SetActive(false);
        TouchButton.SetActive(true);
    }
    /// <summary>
    /// Each gun screen handler refreshes its own coin label and sets the matching GUN state; Update
    /// then shows that gun's panel.
    /// </summary>
    public void OnHunting()
	{
		Debug.Log("Gun Screen1");
		huntingcoins.text = ""+ScoreManager.Instance.totalCoins;
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.GUN1;

	}
	public void OnModern()
	{
		Debug.Log("Gun Screen2");
		Moderncoins.text = ""+ScoreManager.Instance.totalCoins;
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.GUN2;
	
	}


	public void OnDelta()
	{
		Debug.Log("Gun Screen3");
		Deltacoins.text = ""+ScoreManager.Instance.totalCoins;
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.GUN3;

	}
	public void OnVictor()
	{
		
		Debug.Log("Gun Screen4");
		Victorcoins.text = ""+ScoreManager.Instance.totalCoins;
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.GUN4;

	}
	/// <summary>
	/// Gun index 0 has no lock key, so it can always be equipped.
	/// </summary>
	public void EquipGun1()
	{
		SoundManager.Instance.onButtonClick ();
		PlayerPrefs.SetInt("CurrentGun",0);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
        

    }
	/// <summary>
	/// Equips gun index 1 only after BuyModern has stored ModernLock as 1. GetInt returns 0 for a
	/// missing key, so an unpurchased gun shows the not-purchased message, and MsgDeactive hides it
	/// 1.3 seconds later.
	/// </summary>
	public void EquipGun2()
	{
		SoundManager.Instance.onButtonClick();
		if (PlayerPrefs.GetInt("ModernLock")==1)
		   {
			PlayerPrefs.SetInt("CurrentGun",1);
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
           
		   }
		else
		   {
			notpurchasedModern.SetActive (true);
			Invoke("MsgDeactive",1.3f);
		   }
	}
	/// <summary>
	/// Same check for gun index 2, using DeltaLock as written by BuyDelta.
	/// </summary>
	public void EquipGun3()
	{
		SoundManager.Instance.onButtonClick();
		if (PlayerPrefs.GetInt("DeltaLock")==1)
		{
			PlayerPrefs.SetInt("CurrentGun",2);
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
           
		}
		else
		{
			notpurchasedDelta.SetActive (true);
			Invoke("MsgDeactive",1.3f);
		}
	}
	/// <summary>
	/// Same check for gun index 3, using VictorLock as written by BuyVictor.
	/// </summary>
	public void EquipGun4()
	{
		SoundManager.Instance.onButtonClick();
		if (PlayerPrefs.GetInt("VictorLock")==1)
		{
			Debug.Log("purchaseSuccesdful");
			PlayerPrefs.SetInt("CurrentGun",3);
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
            
		}
		else
		{
			notpurchasedVictor.SetActive (true);
			Invoke("MsgDeactive",1.3f);
		}
	}
	/// <summary>
	/// The price is 1000 coins, and an exact balance is enough: 1000 leaves 0, and 1200 leaves 200.
	/// The lock flag and the new total are both written to PlayerPrefs. Buying does not equip the
	/// gun; EquipGun2 does that, and Update hides the buy button once the flag is set.
	/// </summary>
	public void BuyModern()
	{
		
		SoundManager.Instance.onButtonClick ();
		if (ScoreManager.Instance.totalCoins >= 1000)
			{
				PlayerPrefs.SetInt("ModernLock",1);
				ScoreManager.Instance.totalCoins -= 1000;
				PlayerPrefs.SetInt("Totalcoins",ScoreManager.Instance.totalCoins);
				Moderncoins.text = ""+ScoreManager.Instance.totalCoins;
				ModernSuccess.SetActive (true);

			}
			else
			{

			ModernFail.SetActive (true);
			}

	}


	/// <summary>
	/// The price is 5000 coins; for example, a balance of 7000 becomes 2000 and DeltaLock becomes
	/// 1. With 4999 coins only the fail panel is shown.
	/// </summary>
	public void BuyDelta()
	{
		SoundManager.Instance.onButtonClick ();
		if (ScoreManager.Instance.totalCoins >= 5000)
			{
				PlayerPrefs.SetInt("DeltaLock",1);
				ScoreManager.Instance.totalCoins -= 5000;
				PlayerPrefs.SetInt("Totalcoins",ScoreManager.Instance.totalCoins);
				Deltacoins.text = ""+ScoreManager.Instance.totalCoins;

				DeltaSuccess.SetActive (true);
			}
			else
			{

			DeltaFail.SetActive (true);
			}

	}
	/// <summary>
	/// The price is 15000 coins; 14999 fails, while 15000 succeeds and leaves 0.
	/// </summary>
	public void BuyVictor()
	{
		SoundManager.Instance.onButtonClick ();
		if (ScoreManager.Instance.totalCoins >= 15000)
			{
				PlayerPrefs.SetInt("VictorLock",1);
				ScoreManager.Instance.totalCoins -= 15000;
				PlayerPrefs.SetInt("Totalcoins",ScoreManager.Instance.totalCoins);
				Victorcoins.text = ""+ScoreManager.Instance.totalCoins;
                 
          VictorSuccess.SetActive (true);
			}
			else
			{

			VictorFail.SetActive (true);
			}
	}
	/// <summary>
	/// Opens an external store page in the system browser or store app.
	/// </summary>
	public void FlAC()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.quanovio.frontlinecommando.shooting.game.free");
	}
	/// <summary>
	/// Opens a second external store page in the same way.
	/// </summary>
	public void ZSF()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.quanovio.zombies.shooting.frontier.free");
	}
	/// <summary>
	/// Setting GAME makes Update's GAME branch hide the menus and show the HUD, provided the HUD is
	/// not already active.
	/// </summary>
	public void StartLevel()
	{
		SoundManager.Instance.onButtonClick ();
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}
	/// <summary>
	/// Activates mainMenuObj directly, so Update's MENU branch, which only acts while mainMenuObj
	/// is inactive, does not run afterwards. RecordClickObj therefore stays active here, although
	/// that branch would hide it.
	/// </summary>
	public void BackTOMenu()
	{
		Time.timeScale = 1;
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		SoundManager.Instance.onButtonClick ();
		StoreObj.SetActive(false);
		WeaponsObj.SetActive(false);
		Weapons2Obj.SetActive(false);
		StoreClickObj.SetActive(false);
		RecordClickObj.SetActive(true);
		WeaponsClickObj.SetActive(false);
		gameHUDObj.SetActive(false);
		mainMenuObj.SetActive(true);
		Gun1Obj.SetActive(false);
		Gun2Obj.SetActive(false);
		Gun3Obj.SetActive(false);
		Gun4Obj.SetActive(false);
		pauseObj.SetActive(false);
		missionObj.SetActive(false);
		KillgameOverObj.SetActive(false);
		FillgameOverObj.SetActive(false);
		howToPlayObj.SetActive(false);
		OptionsObj.SetActive(false);
		RecordObj.SetActive(false);
		quitObj.SetActive(false);
		startObj.SetActive(false);
    }
	#endregion



	#region Functions

	/// <summary>
	/// Hides every transient message at once, whichever one was shown. The Equip methods invoke it
	/// 1.3 seconds after a not-purchased message appears.
	/// </summary>
	public void MsgDeactive()
	{
		notpurchasedModern.SetActive (false);
		notpurchasedDelta.SetActive (false);
		notpurchasedVictor.SetActive (false);
		AmmoFail.SetActive (false);
		nointernet.SetActive (false);
		noads.SetActive (false);
	}
	#endregion

	/// <summary>
	/// The order of work matters. Labels and lock flags are refreshed first, Escape may then change
	/// the state, and the panel branches below apply that new state in the same frame.
	/// </summary>
	void Update()
	{
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME)
		{
			
			// Live HUD values are refreshed every frame, but only during play.
			Kills.text =""+ScoreManager.Instance.currentKills;
			Ingamecoins.text = ""+ScoreManager.Instance.totalCoins;
			inGamebullets.text = GunHanddle.instance.CurrentGun.Clip.ToString();
			inGameMagazine.text = GunHanddle.instance.CurrentGun.Magazine.ToString ();
		}
		// The shared main-menu coin label stays current on every screen that shows the main menu
		// frame.
		if (GameManager.Instance.mainstate == GameManager.MainStates.MENU || GameManager.Instance.mainstate == GameManager.MainStates.WEAPONS || GameManager.Instance.mainstate == GameManager.MainStates.STORE || GameManager.Instance.mainstate == GameManager.MainStates.RECORD )
		{
			MainMenuCoins.text =""+ScoreManager.Instance.totalCoins;
		
		}
		// The lock keys are read every frame, so a purchase hides its buy button and lock overlays
		// on the next frame without further calls.
		if (PlayerPrefs.GetInt ("ModernLock") == 1)
		{
			buyModern.SetActive (false);
			MSG1Lock.SetActive (false);
			MSG2Lock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("DeltaLock") == 1)
		{
			buyDelta.SetActive (false);
			D414G1Lock.SetActive (false);
			D414G2Lock.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("VictorLock") == 1)
		{
			buyVictor.SetActive (false);
			V576GLock.SetActive (false);
		}
		// Escape walks back one screen. Store, weapons and records return through BackTOMenu. The
		// menu and the quit prompt toggle between each other. Play pauses through OnPause. Gun,
		// how-to-play and options screens return to the menu, and the game-over screens leave
		// through OnQuitInGame.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			
			if (GameManager.Instance.mainstate == GameManager.MainStates.STORE || GameManager.Instance.mainstate == GameManager.MainStates.WEAPONS || GameManager.Instance.mainstate == GameManager.MainStates.RECORD )
			{
				BackTOMenu ();
			}
			else
				if (Input.GetKeyDown(KeyCode.Escape)&& GameManager.Instance.mainstate == GameManager.MainStates.MENU)
				{
					GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
				}

				else
					if (Input.GetKeyDown(KeyCode.Escape)&& GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
					{
						GameManager.Instance.mainstate = GameManager.MainStates.MENU;
					}

					else 
						if (Input.GetKeyDown(KeyCode.Escape)&& GameManager.Instance.mainstate == GameManager.MainStates.GAME)
						{
							GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
							// OnPause sets PAUSE again itself and also fills the pause labels and
							// requests the ad or freeze.
							OnPause ();
						}
						else if (Input.GetKeyDown(KeyCode.Escape)&& (GameManager.Instance.mainstate == GameManager.MainStates.GUN1 || GameManager.Instance.mainstate == GameManager.MainStates.GUN2 || GameManager.Instance.mainstate == GameManager.MainStates.GUN3 || GameManager.Instance.mainstate == GameManager.MainStates.GUN4))
						{
							GameManager.Instance.mainstate = GameManager.MainStates.MENU;
						}


						else 
							if (Input.GetKeyDown(KeyCode.Escape)&& GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
							{
								GameManager.Instance.mainstate = GameManager.MainStates.MENU;
							}

							else 
								if (Input.GetKeyDown(KeyCode.Escape)&& GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS)
								{
									GameManager.Instance.mainstate = GameManager.MainStates.MENU;
								}

								else 
									if (Input.GetKeyDown(KeyCode.Escape)&& GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVERFILL || GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVERKILL)
									{

										OnQuitInGame ();
									}

		}
		// From here on, each state has a branch that swaps panels. The activeSelf guards make most
		// branches run only on the first frame in their state.
		if (GameManager.Instance.mainstate == GameManager.MainStates.GAME)
			{
				// For example, after OnResume from PAUSE the HUD is inactive, so this block runs
				// once, restores time and shows the HUD again.
				if (gameHUDObj.activeSelf == false)
				{
				Time.timeScale = 1;
				gameHUDObj.SetActive(true);
				mainMenuObj.SetActive (false);
				Gun1Obj.SetActive (false);
				Gun2Obj.SetActive (false);
				Gun3Obj.SetActive (false);
				Gun4Obj.SetActive (false);
				pauseObj.SetActive (false);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (false);
				howToPlayObj.SetActive(false);
				OptionsObj.SetActive (false);
				RecordObj.SetActive (false);
                quitObj.SetActive (false);
				startObj.SetActive(false);
               
                }

			}
		else
			if (GameManager.Instance.mainstate == GameManager.MainStates.MENU)
			{
				// Restores normal time on entry, because the menu can be reached from frozen
				// states.
				if (mainMenuObj.activeSelf == false)
				{
				Time.timeScale = 1;
				Debug.Log("Menu");
				StoreObj.SetActive(false);
				WeaponsObj.SetActive(false);
				Weapons2Obj.SetActive(false);
				StoreClickObj.SetActive(false);
				RecordClickObj.SetActive (false);
				WeaponsClickObj.SetActive(false);
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive (true);
				Gun1Obj.SetActive (false);
				Gun2Obj.SetActive (false);
				Gun3Obj.SetActive (false);
				Gun4Obj.SetActive (false);
				pauseObj.SetActive (false);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (false);
				howToPlayObj.SetActive(false);
				OptionsObj.SetActive (false);
				RecordObj.SetActive (false);
				quitObj.SetActive (false);
				startObj.SetActive (false);
              
                }

			}
		else 	
			if (GameManager.Instance.mainstate == GameManager.MainStates.GUN1)
			{
				// Shows only the first gun screen. The branches for GUN2 to GUN4 below follow the
				// same pattern with their own panel.
				if (Gun1Obj.activeSelf == false)
				{
				StoreObj.SetActive(false);
				WeaponsObj.SetActive(false);
				Weapons2Obj.SetActive(false);
				StoreClickObj.SetActive(false);
				RecordClickObj.SetActive (false);
				WeaponsClickObj.SetActive(false);
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive (false);
				Gun1Obj.SetActive (true);
				Gun2Obj.SetActive (false);
				Gun3Obj.SetActive (false);
				Gun4Obj.SetActive (false);
				pauseObj.SetActive (false);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (false);
				howToPlayObj.SetActive(false);
				OptionsObj.SetActive (false);
				RecordObj.SetActive (false);
				quitObj.SetActive (false);
				
                }
			}
		else
			if (GameManager.Instance.mainstate == GameManager.MainStates.GUN2)
			{
				if (Gun2Obj.activeSelf == false)
				{
				StoreObj.SetActive(false);
				WeaponsObj.SetActive(false);
				Weapons2Obj.SetActive(false);
				StoreClickObj.SetActive(false);
				RecordClickObj.SetActive (false);
				WeaponsClickObj.SetActive(false);
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive (false);
				Gun1Obj.SetActive (false);
				Gun2Obj.SetActive (true);
				Gun3Obj.SetActive (false);
				Gun4Obj.SetActive (false);
				pauseObj.SetActive (false);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (false);
				howToPlayObj.SetActive(false);
				RecordObj.SetActive (false);
				quitObj.SetActive (false);

                }

			}
		else 
			if (GameManager.Instance.mainstate == GameManager.MainStates.GUN3)
			{
				if (Gun3Obj.activeSelf == false)
				{
				StoreObj.SetActive(false);
				WeaponsObj.SetActive(false);
				Weapons2Obj.SetActive(false);
				StoreClickObj.SetActive(false);
				RecordClickObj.SetActive (false);
				WeaponsClickObj.SetActive(false);
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive (false);
				Gun1Obj.SetActive (false);
				Gun2Obj.SetActive (false);
				Gun3Obj.SetActive (true);
				Gun4Obj.SetActive (false);
				pauseObj.SetActive (false);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (false);
				howToPlayObj.SetActive(false);
				OptionsObj.SetActive(false);
				RecordObj.SetActive (false);
				quitObj.SetActive (false);
                }

			}
		else
			if (GameManager.Instance.mainstate == GameManager.MainStates.GUN4)
			{
				if (Gun4Obj.activeSelf == false)
				{
				StoreObj.SetActive(false);
				WeaponsObj.SetActive(false);
				Weapons2Obj.SetActive(false);
				StoreClickObj.SetActive(false);
				RecordClickObj.SetActive (false);
				WeaponsClickObj.SetActive(false);
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive (false);
				Gun1Obj.SetActive (false);
				Gun2Obj.SetActive (false);
				Gun3Obj.SetActive (false);
				Gun4Obj.SetActive (true);
				pauseObj.SetActive (false);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (false);
				howToPlayObj.SetActive(false);
				OptionsObj.SetActive(false);
				RecordObj.SetActive (false);
				quitObj.SetActive (false);
                }

			}

		else
			if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE)
			{
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive (false);
				Gun1Obj.SetActive (false);
				Gun2Obj.SetActive (false);
				Gun3Obj.SetActive (false);
				Gun4Obj.SetActive (false);
				pauseObj.SetActive (true);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (false);
				howToPlayObj.SetActive(false);
				OptionsObj.SetActive (false);
				RecordObj.SetActive (false);
                quitObj.SetActive (false);
            }
		else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVERKILL)
			{
				// Only the gameplay-related panels are touched here, since the game-over screen is
				// reached from play. The ad request or time freeze runs once, on entry.
				if (KillgameOverObj.activeSelf == false)
				{
				gameHUDObj.SetActive (false);
				pauseObj.SetActive (false);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (true);
				FillgameOverObj.SetActive (false);
               
                if (PlayerPrefs.GetInt("Ads", 0) == 0)
                {
                    AdsManager.Instance.ShowUnityAdmobHeyzap();
                }
                else
                    Time.timeScale = 0;

                }
            }
        else 
			if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVERFILL)
			{
				// Unlike the kill variant, this branch also hides the menu and gun panels before
				// showing its screen. It makes the same single ad request or freeze.
				if (FillgameOverObj.activeSelf == false)
				{
				gameHUDObj.SetActive (false);
				mainMenuObj.SetActive (false);
				Gun1Obj.SetActive (false);
				Gun2Obj.SetActive (false);
				Gun3Obj.SetActive (false);
				Gun4Obj.SetActive (false);
				pauseObj.SetActive (false);
				missionObj.SetActive (false);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (true);
				howToPlayObj.SetActive(false);
				OptionsObj.SetActive (false);
				RecordObj.SetActive (false);
                quitObj.SetActive (false);

                if (PlayerPrefs.GetInt("Ads", 0) == 0)
                {
                    AdsManager.Instance.ShowUnityAdmobHeyzap();
                }
                else
                    Time.timeScale = 0;
                }
			}
		else 
			if (GameManager.Instance.mainstate == GameManager.MainStates.MISSION)
			{
				// The mission coin label is set only on entry and is not refreshed while the
				// screen stays open.
				if (missionObj.activeSelf == false)
				{
				Missioncoins.text=""+ScoreManager.Instance.totalCoins;
				StoreObj.SetActive(false);
				WeaponsObj.SetActive(false);
				Weapons2Obj.SetActive(false);
				gameHUDObj.SetActive(false);
				mainMenuObj.SetActive (false);
				Gun1Obj.SetActive (false);
				Gun2Obj.SetActive (false);
				Gun3Obj.SetActive (false);
				Gun4Obj.SetActive (false);
				pauseObj.SetActive (false);
				missionObj.SetActive (true);
				KillgameOverObj.SetActive (false);
				FillgameOverObj.SetActive (false);
				howToPlayObj.SetActive(false);
				OptionsObj.SetActive (false);
				RecordObj.SetActive (false);
				quitObj.SetActive (false);
				startObj.SetActive (false);
                }
			}
			else 
				if (GameManager.Instance.mainstate == GameManager.MainStates.HOWTOPLAY)
				{
					// Shows the how-to-play panel once; OnHowToPlay has already filled its coin
					// label.
					if (howToPlayObj.activeSelf == false)
					{
					StoreObj.SetActive(false);
					WeaponsObj.SetActive(false);
					Weapons2Obj.SetActive(false);
					StoreClickObj.SetActive(false);
					RecordClickObj.SetActive (false);
					WeaponsClickObj.SetActive(false);
					gameHUDObj.SetActive(false);
					mainMenuObj.SetActive (false);
					Gun1Obj.SetActive (false);
					Gun2Obj.SetActive (false);
					Gun3Obj.SetActive (false);
					Gun4Obj.SetActive (false);
					pauseObj.SetActive (false);
					missionObj.SetActive (false);
					KillgameOverObj.SetActive (false);
					FillgameOverObj.SetActive (false);
					howToPlayObj.SetActive(true);
					OptionsObj.SetActive (false);
					RecordObj.SetActive (false);
					quitObj.SetActive (false);
					startObj.SetActive (false);
                }
            }
				else 
					if (GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS)
					{
						// Shows the options panel once; OnOptions has already chosen which control
						// button is visible.
						if (OptionsObj.activeSelf == false)
						{
						StoreObj.SetActive(false);
						WeaponsObj.SetActive(false);
						Weapons2Obj.SetActive(false);
						StoreClickObj.SetActive(false);
						RecordClickObj.SetActive (false);
						WeaponsClickObj.SetActive(false);
						gameHUDObj.SetActive(false);
						mainMenuObj.SetActive (false);
						Gun1Obj.SetActive (false);
						Gun2Obj.SetActive (false);
						Gun3Obj.SetActive (false);
						Gun4Obj.SetActive (false);
						pauseObj.SetActive (false);
						missionObj.SetActive (false);
						KillgameOverObj.SetActive (false);
						FillgameOverObj.SetActive (false);
						howToPlayObj.SetActive(false);
						OptionsObj.SetActive(true);
						RecordObj.SetActive (false);
						quitObj.SetActive (false);
						startObj.SetActive (false);
                     }
					}
			else 
				if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT)
				{
					// Shows the quit prompt once. An ad is requested only when "Ads" is 0, and
					// time is not frozen otherwise.
					if (quitObj.activeSelf == false)
					{
					StoreObj.SetActive(false);
					WeaponsObj.SetActive(false);
					Weapons2Obj.SetActive(false);
					StoreClickObj.SetActive(false);
					RecordClickObj.SetActive (false);
					WeaponsClickObj.SetActive(false);
					gameHUDObj.SetActive(false);
					mainMenuObj.SetActive (false);
					Gun1Obj.SetActive (false);
					Gun2Obj.SetActive (false);
					Gun3Obj.SetActive (false);
					Gun4Obj.SetActive (false);
					pauseObj.SetActive (false);
					missionObj.SetActive (false);
					KillgameOverObj.SetActive (false);
					FillgameOverObj.SetActive (false);
					howToPlayObj.SetActive(false);
					OptionsObj.SetActive (false);
					RecordObj.SetActive (false);
					quitObj.SetActive (true);
					startObj.SetActive (false);
                    if (PlayerPrefs.GetInt("Ads", 0) == 0)
                    {
                        AdsManager.Instance.ShowUnityAdmobHeyzap();
                        
                    }

                }
				}

	}


}
