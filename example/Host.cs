using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds a scene, runs the frame loop and turns the player's typed moves into
/// the mouse and physics messages the engine would send. After each move it prints what the screen shows.
/// </summary>
public static class Host
{
	static Dictionary<MLabel, string> shown = new Dictionary<MLabel, string>();

	static void Main(string[] args)
	{
		if(args.Length > 0 && args[0] == "shop")
			Scenes.LoadShop();
		else
			Scenes.LoadGame();
		string line;
		while((line = Console.ReadLine()) != null)
		{
			Play(line);
			Console.Write(Show());
		}
	}

	/// <summary>wait S, drag N DX, land N, ground N, tap, press NAME.</summary>
	public static void Play(string move)
	{
		string[] word = move.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch(word.FirstOrDefault())
		{
		case "wait":
			Frames((int)Math.Round(float.Parse(word[1], CultureInfo.InvariantCulture) / Time.deltaTime));
			break;
		case "drag":
			Drag(Tower(word[1]), float.Parse(word[2], CultureInfo.InvariantCulture));
			break;
		case "land":
			Collide(Tower(word[1]), GameController.inst.blockList[int.Parse(word[1]) - 1].gameObject);
			break;
		case "ground":
			Collide(Tower(word[1]), GameObject.Find("land"));
			break;
		case "tap":
			Input.mouseButtonDown = true;
			Frames(1);
			break;
		case "press":
			GameObject.Find(move.Substring(6).Trim()).SendMessage("OnMouseDown");
			Frames(1);
			break;
		default:
			Console.WriteLine("moves: wait S, drag N DX, land N, ground N, tap, press NAME");
			break;
		}
	}

	static void Frames(int count)
	{
		for(int i = 0; i < count; i++)
			Engine.Frame();
	}

	static Block Tower(string index)
	{
		return GameController.inst.blockList[int.Parse(index)];
	}

	/// <summary>
	/// Mouse down on the block, the mouse moves dx world units over five frames and holds still one,
	/// mouse up; a block that ends past a side wall whose collider is enabled gets its trigger.
	/// </summary>
	static void Drag(Block block, float dx)
	{
		float pixels = Screen.height / (2 * Camera.main.orthographicSize);
		Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		block.gameObject.SendMessage("OnMouseDown");
		for(int i = 0; i < 5; i++)
		{
			Input.mousePosition.x += dx * pixels / 5;
			Frames(1);
		}
		Frames(1);
		block.gameObject.SendMessage("OnMouseUp");
		float x = block.transform.position.x;
		Collider2D wall = GameController.inst.wall.FirstOrDefault(w => w.enabled && (w.transform.position.x > 0 ? x >= w.transform.position.x : x <= w.transform.position.x));
		if(wall != null)
			block.gameObject.SendMessage("OnTriggerEnter2D", wall);
		Frames(1);
	}

	static void Collide(Block block, GameObject other)
	{
		block.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = other });
		Frames(1);
	}

	/// <summary>Each label whose text changed (not a TextBorder's copies); in the game, the tower from the bottom and the creatures.</summary>
	public static string Show()
	{
		StringBuilder screen = new StringBuilder();
		foreach(MLabel label in Engine.All<MLabel>())
		{
			Transform parent = label.transform.parent;
			string last;
			if((parent != null && parent.GetComponent<TextBorder>() != null) || (shown.TryGetValue(label, out last) ? last == label.text : label.text == ""))
				continue;
			shown[label] = label.text;
			screen.AppendLine(label.gameObject.name + ": " + label.text);
		}
		if(GameController.inst)
		{
			screen.AppendLine("tower: " + string.Join(", ", GameController.inst.blockList.Select(b => b.color + " " + Number(b.transform.position.x))));
			string[] side = { "right", "left" };
			for(int i = 0; i < GameController.inst.monstorList.Count; i++)
			{
				Monstr m = GameController.inst.monstorList[i];
				Angry angry = Engine.All<Angry>().FirstOrDefault(a => a.m == m);
				screen.AppendLine(side[i] + " creature: " + m.monstrType + " at " + Number(m.transform.position.x) + (angry ? ", endurance " + Number(angry.endurance) : ""));
			}
		}
		return screen.ToString();
	}

	static string Number(float value)
	{
		return value.ToString("0.#", CultureInfo.InvariantCulture);
	}
}
