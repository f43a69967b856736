/*
 * Each test builds the game scene through Play.Game, drives it with move strings through Moves,
 * and then checks GameController state, saved PlayerPrefs and the printed sounds and screen text.
 * A test that calls Game() without true runs with the tutorial unseen and gets the fixed tutorial
 * tower. A test that calls Game(true) gets a random tower, which some tests replace through Tower.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of JOBS.md, played as the example plays it.</summary>
public class Jobs : Play
{
	/// <summary>
	/// This is the order gc.blockList holds after a first game with the tutorial unseen.
	/// </summary>
	static readonly BlockColor[] tutorial = { BlockColor.pink, BlockColor.yellow, BlockColor.yellow, BlockColor.blue, BlockColor.yellow, BlockColor.green, BlockColor.blue, BlockColor.green, BlockColor.pink };

	[Fact]
	public void GameStart()
	{
		Game();
		// monstorList[0] is the right-hand creature at positive x and monstorList[1] is the left
		// one, and the two start with different types.
		Assert.NotEqual(gc.monstorList[0].monstrType, gc.monstorList[1].monstrType);
		Assert.InRange(gc.monstorList[0].transform.position.x, 7.3f, 7.5f);
		Assert.InRange(gc.monstorList[1].transform.position.x, -7.5f, -7.3f);
		Assert.Equal(tutorial, Colors());
		Assert.True(gc.help.active);
		// The hint hangs on block 3, the blue one in the tutorial tower.
		Assert.Equal(gc.blockList[3].transform, gc.help.transform.parent);
		// The clock starts at two minutes, so after the two seconds that Game plays it reads 1:58.
		Assert.Equal("1:58", gc.timeGameText.text);
	}

	[Fact]
	public void Drag()
	{
		Game();
		// Block 4 is made concrete so that its drag, unlike the drag of block 2, leaves it at x 0.
		gc.blockList[4].concrete = true;
		Moves("drag 2 1", "drag 4 1");
		Assert.InRange(gc.blockList[2].transform.position.x, 3.5f, 4.5f);
		Assert.Equal(0, gc.blockList[4].transform.position.x);
		// Dragging moves blocks sideways without reordering or clearing any of them.
		Assert.Equal(tutorial, Colors());
	}

	[Fact]
	public void FeedACreature()
	{
		Game();
		Monstr right = gc.monstorList[0];
		right.monstrType = BlockColor.blue;
		float before = Bar(right).endurance;
		Assert.Contains("sound: monstr eating\n", Moves("drag 3 7"));
		// Feeding a creature its own colour raises its endurance by five to six.
		Assert.InRange(Bar(right).endurance, before + 5, before + 6);
		Assert.Equal(9, gc.blockList.Count);
		// The fed block is gone but the count stays nine, and index 3 now holds yellow, the colour
		// that sat at index 4 in the tutorial tower.
		Assert.Equal(BlockColor.yellow, gc.blockList[3].color);
	}

	[Fact]
	public void MatchThree()
	{
		Game();
		Monstr right = gc.monstorList[0];
		right.monstrType = BlockColor.yellow;
		// Taking the blue block 3 out of the tutorial tower leaves yellow at indices 1 to 3, which
		// makes a run of three that scores 30.
		string shown = Moves("drag 3 7", "land 8", "wait 1");
		Assert.Contains("scoreText: 30\n", shown);
		Assert.Contains("sound: combo", shown);
		// The run becomes one bronze ingot at its lowest index, 1.
		Assert.Equal(BlockColor.bronza, gc.blockList[1].color);
		Assert.Equal(9, gc.blockList.Count);
		// Unity's overloaded equality makes the destroyed creature compare equal to null, and a
		// new creature of a different type takes its place.
		Assert.True(right == null);
		Assert.NotEqual(gc.monstorList[0].monstrType, gc.monstorList[1].monstrType);
		Assert.True(gc.help2.active);
		Assert.True(PlayerPrefsX.GetBool("tutorial"));
	}

	[Fact]
	public void Dynamite()
	{
		Game(true);
		Tower(BlockColor.pink, BlockColor.yellow, BlockColor.pink, BlockColor.yellow, BlockColor.dynamite, BlockColor.green, BlockColor.blue, BlockColor.green, BlockColor.blue);
		Block dynamite = gc.blockList[4];
		Assert.Contains("sound: tick", Moves("wait 10"));
		// After ten seconds the dynamite's timer shows 21, so the second wait of 21 seconds runs
		// out its fuse.
		Assert.Equal("21", dynamite.timerBoom.text);
		Assert.Contains("sound: bomm", Moves("wait 21"));
		Assert.True(dynamite == null);
		Assert.Equal(9, gc.blockList.Count);
		Assert.DoesNotContain(BlockColor.dynamite, Colors());
	}

	[Fact]
	public void Anger()
	{
		Game(true);
		Angry right = Bar(gc.monstorList[0]);
		Assert.Equal(9.5f, right.transform.position.x, 3);
		Assert.Equal(-9.5f, Bar(gc.monstorList[1]).transform.position.x, 3);
		float before = right.endurance;
		Sprite drawn = right.Fill.sprite;
		Moves("wait 1");
		// Anger drains about three endurance per second.
		Assert.InRange(right.endurance, before - 3.1f, before - 2.9f);
		Assert.False(drawn);
		right.endurance = 0.1f;
		Assert.Contains("sound: monster  earthquake 1", Moves("wait 0.1"));
		// Endurance that reaches zero plays the earthquake sound and refills to about fifty, less
		// what drains in the rest of that wait.
		Assert.InRange(right.endurance, 49, 50);
	}

	[Fact]
	public void Abilities()
	{
		Game(true);
		gc.monstorList[0].monstrType = BlockColor.blue;
		Monstr left = gc.monstorList[1];
		left.monstrType = BlockColor.pink;
		Assert.Contains("abilText: Walls down", Moves("press M2", "wait 0.4"));
		Assert.True(gc.abilElephant);
		Block block = gc.blockList[2];
		block.gameObject.SendMessage("OnMouseDown");
		// While the elephant ability is on, holding a block lowers both walls, and letting go
		// raises them again.
		Assert.False(gc.wall[0].enabled || gc.wall[1].enabled);
		block.gameObject.SendMessage("OnMouseUp");
		Assert.True(gc.wall[0].enabled && gc.wall[1].enabled);
		Moves("press M1");
		float rested = Bar(left).endurance;
		Moves("wait 1");
		Assert.Equal(0, gc.wall[1].transform.position.y);
		// After M1 the left creature's endurance holds still for a whole second.
		Assert.Equal(rested, Bar(left).endurance);
	}

	[Fact]
	public void Boosters()
	{
		PlayerPrefs.SetInt("abilnum", 1);
		Game(true);
		gc.monstorList[0].monstrType = BlockColor.yellow;
		Assert.Contains("sound: UpSnd", Moves("press M2"));
		Assert.True(gc.abilChik);
		Assert.Equal("0", GameObject.Find("num1").GetComponent<MLabel>().text);
		Assert.Equal("0", GameObject.Find("num2").GetComponent<MLabel>().text);
		// The default of 5 shows that the key was saved as 0 and not deleted.
		Assert.Equal(0, PlayerPrefs.GetInt("abilnum", 5));
		// With no boosters left, a second press plays no sound.
		Assert.DoesNotContain("sound", Moves("press M1"));
	}

	[Fact]
	public void GameOverOnTimeOut()
	{
		PlayerPrefs.SetInt("bestscore", 10);
		PlayerPrefs.SetInt("currentscore", 100);
		Game(true);
		// The two seconds of Game plus 119 more pass the two-minute limit.
		string shown = Moves("wait 119");
		Assert.Contains("sound: time is up", shown);
		Assert.Contains("Scores: Score: 0\nBestScore: Record: 10\nCurScore: Credits: 100\n", shown);
		// A score of zero is not reported to Game Center.
		Assert.DoesNotContain("reported", shown);
	}

	[Fact]
	public void GameOverOnTowerFall()
	{
		PlayerPrefs.SetInt("currentscore", 100);
		Game();
		Moves("drag 3 7", "land 8", "wait 1");
		string shown = Moves("ground 0");
		Assert.Contains("sound: tower fall", shown);
		Assert.Contains("Game Center: score 30 reported", shown);
		// The 30 scored is added to the 100 saved credits.
		Assert.Contains("CurScore: Credits: 130", shown);
		Assert.Equal(30, PlayerPrefs.GetInt("bestscore"));
		Assert.Equal(130, PlayerPrefs.GetInt("currentscore"));
		// A second ground contact neither ends the game again nor adds the score again.
		Assert.DoesNotContain("tower fall", Moves("ground 1"));
		Assert.Equal(130, PlayerPrefs.GetInt("currentscore"));
	}

	[Fact]
	public void Hints()
	{
		Game();
		Moves("tap");
		Assert.False(gc.help.active);
	}

	[Fact]
	public void Shop()
	{
		PlayerPrefs.SetInt("currentscore", 138000);
		PlayerPrefs.SetInt("abilnum", 0);
		Scenes.LoadShop();
		Assert.Contains("Score: Credits: 138000", Moves("wait 0.1"));
		// The four items bought together cost exactly the 138000 credits and give 18 boosters.
		string shown = Moves("press podlojka4", "press podlojka3", "press podlojka2", "press podlojka1");
		Assert.Contains("Score: Credits: 0\nNumAbil: Boosters: 18\n", shown);
		Assert.Equal(0, PlayerPrefs.GetInt("currentscore"));
		Assert.Equal(18, PlayerPrefs.GetInt("abilnum"));
		Assert.Contains("NoMany: Not enough credits", Moves("press podlojka1", "wait 0.1"));
		Assert.Equal(0, PlayerPrefs.GetInt("currentscore"));
		Moves("tap");
		Assert.Null(GameObject.Find("WinNoMany(Clone)"));
		Assert.Contains("ShopMany: Buy credits", Moves("press BuyCredits"));
		// PlusMany adds its argument as it is, so a negative amount takes the credits below zero.
		ShopController.inst.PlusMany(-600);
		Assert.Equal(-600, PlayerPrefs.GetInt("currentscore"));
	}

	[Fact]
	public void LabelOutline()
	{
		Game();
		MLabel[] copies = Enumerable.Range(0, gc.scoreText.transform.childCount).Select(i => gc.scoreText.transform.GetChild(i).GetComponent<MLabel>()).ToArray();
		Assert.Equal(8, copies.Length);
		// The eight copies sit at eight different offsets around the label and are drawn one
		// sorting order below it, which forms the outline.
		Assert.Equal(8, copies.Select(c => c.transform.localPosition).Distinct().Count());
		Assert.All(copies, c => Assert.Equal("0", c.text));
		Assert.All(copies, c => Assert.Equal(gc.scoreText.order - 1, c.renderer.sortingOrder));
		// The copies carry no TextBorder of their own.
		Assert.All(copies, c => Assert.Null(c.GetComponent<TextBorder>()));
	}
}
