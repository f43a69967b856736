using System;
using System.IO;
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from empty saves, builds its scene with the example's own code and plays its moves.</summary>
public class Play
{
	public Play()
	{
		PlayerPrefs.DeleteAll();
	}

	protected static GameController gc { get { return GameController.inst; } }

	/// <summary>The game scene, two seconds in: the tower stands and the creatures have arrived.</summary>
	protected static void Game(bool tutorialSeen = false)
	{
		PlayerPrefsX.SetBool("tutorial", tutorialSeen);
		Scenes.LoadGame();
		Moves("wait 2");
	}

	/// <summary>What the moves print: sounds, Game Center and the screen.</summary>
	protected static string Moves(params string[] moves)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		foreach(string move in moves)
		{
			Host.Play(move);
			output.Write(Host.Show());
		}
		return output.ToString();
	}

	protected static Angry Bar(Monstr m)
	{
		return Engine.All<Angry>().Single(a => a.m == m);
	}

	protected static BlockColor[] Colors()
	{
		return gc.blockList.Select(b => b.color).ToArray();
	}

	/// <summary>Puts up a tower of these colours from the bottom, made from the scene's prefabs.</summary>
	protected static void Tower(params BlockColor[] colors)
	{
		gc.blockList.ForEach(b => UnityEngine.Object.Destroy(b.gameObject));
		gc.blockList = colors.Select((c, i) => ((GameObject)UnityEngine.Object.Instantiate(gc.block.Concat(gc.blockIngot).First(p => p.GetComponent<Block>().color == c), new Vector3(0, i * 3, 0), Quaternion.identity)).GetComponent<Block>()).ToList();
	}
}
