// Stand-in for the game's ad manager, which fronts the Unity Ads, AdMob and Heyzap networks that
// can't be had here: an interstitial that is asked for is printed and counted, and none is shown.
using UnityEngine;

public class AdsManager
{
	static readonly AdsManager instance = new AdsManager();
	/// <summary>
	/// How many interstitials were asked for in this run.
	/// </summary>
	public int asked;

	public static AdsManager Instance
	{
		get
		{
			return instance;
		}
	}

	public void ShowUnityAdmobHeyzap()
	{
		asked++;
		Debug.Log("ad: interstitial asked for");
	}
}
