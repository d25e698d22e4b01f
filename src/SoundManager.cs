/*
 * Gives scripts the scene's click sound through Instance; onButtonClick plays it.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	static SoundManager instance;
	public AudioSource buttonClick;

	public static SoundManager Instance
	{
		get
		{
			return instance;
		}
	}
	void Awake()
	{
		instance = this;
	}
	public void onButtonClick()
	{
		buttonClick.Play();
	}
}
