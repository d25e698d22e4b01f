// The start: the host's part and no more. It launches the game on the scene "main menui", then
// reads standard input a line at a time: a public method of GUIManager is a button press,
// "Escape" the back key, an empty line a frame that passes. After each line one second of game
// time passes, a scene that Application.LoadLevel asked for is loaded, and the screen is printed.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// What the scenes show before their first frame; every other panel and message starts hidden.
	/// </summary>
	static readonly string[] shownAtStart = { "buyModern", "buyDelta", "buyVictor", "MSG1Lock", "MSG2Lock", "D414G1Lock", "D414G2Lock", "V576GLock" };
	static readonly Dictionary<string, string> textsPrinted = new Dictionary<string, string>();

	/// <summary>
	/// Both scenes, "main menui" and "myScene", hold the same objects. The new scene runs its first
	/// frame at once.
	/// </summary>
	public static void LoadScene(string name)
	{
		Engine.LoadScene(name, shownAtStart, typeof(GUIManager), typeof(GameManager), typeof(ScoreManager), typeof(SoundManager), typeof(GunHanddle));
		textsPrinted.Clear();
		Engine.Frame(0);
	}

	public static void Launch()
	{
		Engine.Launch();
		LoadScene("main menui");
	}

	/// <summary>
	/// One line of input, then one frame with one second of game time.
	/// </summary>
	public static void Press(string line)
	{
		if (line == "Escape")
			Engine.keyDown = KeyCode.Escape;
		else if (line != "")
		{
			var button = typeof(GUIManager).GetMethod(line, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (button == null)
				Console.WriteLine("unknown: " + line);
			else
				button.Invoke(GUIManager.Instance, null);
		}
		Engine.Frame(1);
		if (Engine.levelToLoad != null)
			LoadScene(Engine.levelToLoad);
	}

	/// <summary>
	/// Prints each text that changed as name=value, then the names of the objects now shown.
	/// </summary>
	static void PrintScreen()
	{
		var shown = new List<string>();
		foreach (var field in typeof(GUIManager).GetFields())
		{
			var value = field.GetValue(GUIManager.Instance);
			var gameObject = value as GameObject;
			if (gameObject != null && gameObject.activeSelf)
				shown.Add(gameObject.name);
			var text = value as Text;
			string printed;
			if (text != null && text.text != null && (!textsPrinted.TryGetValue(text.name, out printed) || printed != text.text))
			{
				Console.WriteLine(text.name + "=" + text.text);
				textsPrinted[text.name] = text.text;
			}
		}
		Console.WriteLine("shown: " + string.Join(", ", shown));
	}

	static void Main()
	{
		Launch();
		PrintScreen();
		string line;
		while (!Engine.quitting && (line = Console.ReadLine()) != null)
		{
			Press(line.Trim());
			PrintScreen();
		}
		if (!Engine.quitting)
			Application.Quit();
	}
}
