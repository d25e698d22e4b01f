using UnityEngine;

public class ScoreManager : MonoBehaviour
{
	static ScoreManager instance;
	public int totalCoins;
	/// <summary>
	/// Kills of the run in progress; the enemy scripts add to it.
	/// </summary>
	public int currentKills;

	public static ScoreManager Instance
	{
		get
		{
			return instance;
		}
	}
	void Awake()
	{
		instance = this;
		totalCoins = PlayerPrefs.GetInt("Totalcoins");
	}
	/// <summary>
	/// Called at game over: keeps "bestkills" at the highest kill count a game over has seen.
	/// </summary>
	public void UpdateKills()
	{
		if (currentKills > PlayerPrefs.GetInt("bestkills"))
			PlayerPrefs.SetInt("bestkills", currentKills);
	}
}
