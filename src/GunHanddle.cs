using UnityEngine;

[System.Serializable]
public class Gun
{
	public int ClipSize;
	/// <summary>
	/// Rounds loaded.
	/// </summary>
	public int Clip;
	/// <summary>
	/// Spare rounds.
	/// </summary>
	public int Magazine;
}

public class GunHanddle : MonoBehaviour
{
	public static GunHanddle instance;
	/// <summary>
	/// In the order of the "CurrentGun" pref, 0 to 3: the hunting gun, Modern, Delta, Victor.
	/// </summary>
	public Gun[] Guns =
	{
		new Gun { ClipSize = 5, Clip = 5, Magazine = 20 },
		new Gun { ClipSize = 30, Clip = 30, Magazine = 90 },
		new Gun { ClipSize = 20, Clip = 20, Magazine = 100 },
		new Gun { ClipSize = 50, Clip = 50, Magazine = 150 }
	};
	public Gun CurrentGun;

	void Awake()
	{
		instance = this;
		CurrentGun = Guns[PlayerPrefs.GetInt("CurrentGun")];
	}
	/// <summary>
	/// One shot takes one round from the clip. An empty clip is first reloaded from the magazine,
	/// up to the clip size; with both empty the shot does nothing.
	/// </summary>
	public void Shoot()
	{
		if (CurrentGun.Clip == 0)
		{
			int rounds = System.Math.Min(CurrentGun.ClipSize, CurrentGun.Magazine);
			CurrentGun.Clip = rounds;
			CurrentGun.Magazine -= rounds;
		}
		if (CurrentGun.Clip > 0)
			CurrentGun.Clip--;
	}
}
