using UnityEngine;

public class GameManager : MonoBehaviour
{
	static GameManager instance;
	public enum MainStates
	{
		MENU,
		HOWTOPLAY,
		OPTIONS,
		RECORD,
		STORE,
		WEAPONS,
		GUN1,
		GUN2,
		GUN3,
		GUN4,
		MISSION,
		GAME,
		PAUSE,
		GAMEOVERFILL,
		GAMEOVERKILL,
		QUIT
	}
	public MainStates mainstate;

	public static GameManager Instance
	{
		get
		{
			return instance;
		}
	}
	/// <summary>
	/// The menu scene opens on the main menu, the gameplay scene "myScene" on the mission panel.
	/// </summary>
	void Awake()
	{
		instance = this;
		if (Application.loadedLevelName == "myScene")
			mainstate = MainStates.MISSION;
		else
			mainstate = MainStates.MENU;
	}
}
