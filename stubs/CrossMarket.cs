// Stand-in for the cross-promotion banner, an ad network that can't be had here: hiding it prints.
using UnityEngine;

public static class CrossMarket
{
	public static void Hide()
	{
		Debug.Log("ad: banner hidden");
	}
}
