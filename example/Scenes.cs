using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds the objects that the game's two scenes hold, wired to the scripts' public fields, as the
/// engine would load them. Art is blank.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// One texture shared by every sprite that Art makes; its 64 by 64 size must match the rect cut
	/// from it there.
	/// </summary>
	static Texture2D blank = new Texture2D(64, 64);

	public static void LoadGame()
	{
		Begin("M1", "M2");
		// Game.instance is read two lines on, so it must already be set when AddComponent returns.
		GameObject end = Make("EndWindow", Make("Game").AddComponent<Game>().transform);
		end.active = false;
		Game.instance.window = end;
		// These labels are children of the end window, so they start hidden with it.
		foreach(string name in new[] { "Scores", "BestScore", "CurScore" })
			Label(name, end.transform);
		// Sound names are kept exactly, double space included; tests match the played name as
		// text.
		foreach(string name in new[] { "UpSnd", "bomm", "combo", "safe bonus", "bonus time", "time is up", "tower fall", "monster  earthquake 1", "monstr dislike block", "monstr eating", "monstr eating 2" })
			Sound(Make(name), name);
		Label("num1");
		Label("num2");
		Make("land", null, 0, -5);

		GameController gc = Make("GameController").AddComponent<GameController>();
		gc.block = new[] { BlockColor.pink, BlockColor.yellow, BlockColor.green, BlockColor.blue, BlockColor.concrete, BlockColor.dynamite, BlockColor.clock, BlockColor.safe }.Select(BlockPrefab).ToArray();
		gc.blockIngot = new[] { BlockColor.bronza, BlockColor.serebro, BlockColor.gold, BlockColor.almaz }.Select(BlockPrefab).ToArray();
		// One bar prefab serves all four monsters through angrypref.
		GameObject bar = Engine.Prefab("AngryBar");
		bar.AddComponent<MUIComponent>();
		Angry angry = bar.AddComponent<Angry>();
		angry.Fill = Art(Make("Fill", bar.transform));
		angry.Down = Art(Make("Down", bar.transform));
		gc.monstrPrefab = new[] { BlockColor.green, BlockColor.yellow, BlockColor.blue, BlockColor.pink }.Select(type =>
		{
			GameObject m = Engine.Prefab(type + "Monstr");
			m.AddComponent<Animator>();
			m.AddComponent<Rigidbody2D>();
			Art(m);
			Monstr monstr = m.AddComponent<Monstr>();
			monstr.monstrType = type;
			monstr.angrypref = bar;
			return m;
		}).ToArray();
		// Index 0 is the right point at x 14; tests treat monstorList[0] as the right monster.
		gc.pointCreatMonstr = new[] { Make("PointRight", null, 14, -2).transform, Make("PointLeft", null, -14, -2).transform };
		gc.blockPos = Make("BlockPos", null, 0, -3).transform;
		// wall[0] is the left wall at x -6 and wall[1] the right one at x 6; each is tagged with
		// its own name.
		gc.wall = new[] { Wall("WallLeft", -6), Wall("WallRight", 6) };
		gc.floor = Make("floor", null, 0, -5);
		gc.help = Make("help");
		gc.help2 = Make("help2");
		// Both hints start hidden; only the tutorial game shows help.
		gc.help.active = gc.help2.active = false;
		gc.timeGameText = Label("timeGameText");
		gc.scoreText = Label("scoreText");
		gc.scoreText.gameObject.AddComponent<TextBorder>();
		gc.abilText = Label("abilText");
		gc.monstorList = new List<Monstr>();
		gc.blockList = new List<Block>();
		gc.blockListCol = new List<Block>();
	}

	public static void LoadShop()
	{
		Begin("podlojka1", "podlojka2", "podlojka3", "podlojka4", "BuyCredits");
		Make("MApplication").AddComponent<MApplication>();
		foreach(string name in new[] { "Score", "NumAbil", "TextBuy", "Text1", "Text2", "Text3", "Text4" })
			Label(name);
		Sound(Make("UpSnd"), "UpSnd");
		ShopController shop = Make("ShopController").AddComponent<ShopController>();
		shop.winNoMany = Engine.Prefab("WinNoMany");
		shop.winNoMany.AddComponent<WinNoMany>();
		Label("NoMany", shop.winNoMany.transform);
		shop.winShopMany = Engine.Prefab("WinShopMany");
		Label("ShopMany", shop.winShopMany.transform).text = Localization.getText("buycredits");
	}

	/// <summary>A fresh scene with its camera, then the MScene and its buttons, which the controllers' Awake reads.</summary>
	static void Begin(params string[] buttons)
	{
		Engine.NewScene();
		GameObject camera = Make("Main Camera", null, 0, 0);
		camera.tag = "MainCamera";
		// A half-height of 7.5 shows y from -7.5 to 7.5, a view 15 units tall.
		camera.AddComponent<Camera>().orthographicSize = 7.5f;
		Make("MScene").AddComponent<MScene>();
		foreach(string name in buttons)
			Make(name).AddComponent<MButton>();
	}

	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	static MLabel Label(string name, Transform parent = null)
	{
		GameObject g = Make(name, parent);
		g.AddComponent<MeshRenderer>();
		g.AddComponent<TextMesh>();
		return g.AddComponent<MLabel>();
	}

	static MSound Sound(GameObject g, string clip)
	{
		g.AddComponent<AudioSource>();
		MSound sound = g.AddComponent<MSound>();
		// A single clip, so play() with its default index 0 finds it.
		sound.clips = new[] { new AudioClip { name = clip } };
		return sound;
	}

	static SpriteRenderer Art(GameObject g)
	{
		SpriteRenderer sprite = g.AddComponent<SpriteRenderer>();
		sprite.sprite = Sprite.Create(blank, new Rect(0, 0, 64, 64), new Vector2(0.5f, 0.5f));
		return sprite;
	}

	static Collider2D Wall(string tag, float x)
	{
		GameObject g = Make(tag, null, x, 0);
		g.tag = tag;
		return g.AddComponent<Collider2D>();
	}

	static GameObject BlockPrefab(BlockColor color)
	{
		GameObject g = Engine.Prefab(color.ToString());
		g.tag = "Block";
		Art(g);
		g.AddComponent<Rigidbody2D>();
		g.AddComponent<Collider2D>();
		Block block = g.AddComponent<Block>();
		block.color = color;
		// Only dynamite gets an animator, the tick sound and the timer label.
		if(color == BlockColor.dynamite)
		{
			g.AddComponent<Animator>();
			block.ms = Sound(g, "tick");
			block.timerBoom = Label("timer", g.transform);
		}
		return g;
	}
}
