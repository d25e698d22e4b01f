using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Launches the game as example/ does, with the prefs file holding only the given lines, and
/// catches what it prints.
/// </summary>
public abstract class GameTest
{
	protected readonly StringWriter output = new StringWriter();

	protected GUIManager gui
	{
		get
		{
			return GUIManager.Instance;
		}
	}

	protected void Launch(params string[] prefs)
	{
		File.WriteAllLines(Engine.prefsFile, prefs);
		Console.SetOut(output);
		Program.Launch();
	}

	protected void Press(params string[] lines)
	{
		foreach (var line in lines)
			Program.Press(line);
	}

	protected GameObject Panel(string name)
	{
		return (GameObject)typeof(GUIManager).GetField(name).GetValue(gui);
	}

	protected string TextOf(string name)
	{
		return ((Text)typeof(GUIManager).GetField(name).GetValue(gui)).text;
	}
}
