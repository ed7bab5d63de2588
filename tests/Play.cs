using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The game keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game afresh, with a new save folder, and plays it through the host's commands.
public abstract class Play
{
	protected readonly string save = Directory.CreateTempSubdirectory().FullName;
	readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Host.Start(save);
	}

	protected string Printed { get { return output.ToString(); } }

	// Runs the commands and returns what they printed.
	protected string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string c in commands) {
			Host.Execute(c);
		}
		return output.ToString().Substring(from);
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	protected static string Scene { get { return Application.loadedLevelName; } }

	protected static LevelSelectObject LevelButton(int level)
	{
		return Find("Level" + level).GetComponent<LevelSelectObject>();
	}

	// A new start, unlocked up to the level, then the level from level select.
	protected void Enter(int level)
	{
		if (CSDL.getIPlayPref(CSDL.keyMaxLevel) < level) {
			CSDL.setIPlayPref(CSDL.keyMaxLevel, level);
		}
		Host.Start(save);
		Run("call Canvas ButtonContinues", "call Level" + level + " ButtonSelectLevel");
		Assert.Equal("maplevel" + level, Scene);
	}

	// What a brick or a bullet would drop: a prefab's clone, started.
	protected GameObject Spawn(string path, float x = 0, float y = 0)
	{
		GameObject clone = (GameObject)Object.Instantiate(Resources.Load(path), new Vector3(x, y, 0), Quaternion.identity);
		Run("wait 0.02");
		return clone;
	}

	// Every brick of the level, through all its stages.
	protected const string AllBricks = "cachua1 cam2 cam20(Clone) chanh3 chanh30(Clone) chanh31(Clone) gachtrogiup bom1";
}
