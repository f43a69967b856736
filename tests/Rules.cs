/*
 * These tests check the match, scoring, clock, opening-tower, feeding and ingot-ability rules
 * directly. Most of them lay a known tower with Tower, call gc.Chek themselves, wait one short
 * tick and then read the printed score and the colours from the bottom up. The tower count
 * returning to nine shows that cleared blocks are replaced.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules and branches that the jobs rest on.</summary>
public class Rules : Play
{
	const BlockColor pink = BlockColor.pink, yellow = BlockColor.yellow, green = BlockColor.green, blue = BlockColor.blue;

	[Fact]
	public void SpecialBlocksJoinARunInTheMiddle()
	{
		Game(true);
		// The safe at index 3 and the clock at index 5 sit between the blues at 2, 4 and 6, and
		// all five clear as one run.
		Tower(pink, green, blue, BlockColor.safe, blue, BlockColor.clock, blue, yellow, pink);
		float time = gc.timeGame;
		gc.Chek();
		string shown = Moves("wait 0.1");
		Assert.Contains("scoreText: 60\n", shown);
		Assert.Contains("sound: safe bonus", shown);
		// The clock adds ten seconds, and the 0.1-second wait takes a little back off that.
		Assert.InRange(gc.timeGame, time + 9.8f, time + 10);
		// The five cleared blocks become a single bronze ingot at index 2, and the blocks above
		// drop onto it.
		Assert.Equal(new[] { pink, green, BlockColor.bronza, yellow, pink }, Colors().Take(5));
		Assert.Equal(9, gc.blockList.Count);
	}

	[Fact]
	public void ARunAtTheBottomPutsItsIngotThere()
	{
		Game(true);
		// The bottom three greens clear, and the bronze ingot takes index 0.
		Tower(green, green, green, pink, yellow, blue, pink, yellow, blue);
		gc.Chek();
		Assert.Contains("scoreText: 30\n", Moves("wait 0.1"));
		Assert.Equal(new[] { BlockColor.bronza, pink, yellow, blue, pink, yellow, blue }, Colors().Take(7));
	}

	[Fact]
	public void TwoOfAColourMakeNoRun()
	{
		Game(true);
		BlockColor[] tower = { blue, pink, pink, yellow, yellow, green, green, blue, pink };
		Tower(tower);
		gc.Chek();
		Assert.DoesNotContain("combo", Moves("wait 0.1"));
		Assert.Equal(tower, Colors());
	}

	[Fact]
	public void IngotsMakeTheNextTierAndTheChickenAndChameleonMultiply()
	{
		Game(true);
		Tower(BlockColor.bronza, BlockColor.bronza, BlockColor.bronza, pink, yellow, blue, pink, yellow, blue);
		gc.abilChik = gc.abilChamel = true;
		gc.Chek();
		// Three bronze ingots make a run whose ingot is the next tier, silver, and the chicken and
		// chameleon flags raise the score to 375.
		Assert.Contains("scoreText: 375\n", Moves("wait 0.1"));
		Assert.Equal(new[] { BlockColor.serebro, BlockColor.serebro, pink }, Colors().Take(3));
		Assert.Equal(9, gc.blockList.Count);
	}

	[Fact]
	public void ClockShowsMinutesAndSeconds()
	{
		Game(true);
		// The clock shows 65.48 seconds as 1:05, that is whole minutes and then seconds padded to
		// two digits.
		gc.timeGame = 65.5f;
		Moves("wait 0.02");
		Assert.Equal("1:05", gc.timeGameText.text);
	}

	[Fact]
	public void OpeningTowerNeverHoldsThreeAlike()
	{
		// The opening tower is random, so ten fresh games are checked.
		for(int game = 0; game < 10; game++)
		{
			Game(true);
			BlockColor[] tower = Colors();
			Assert.Equal(9, tower.Length);
			Assert.All(tower, c => Assert.Contains(c, new[] { pink, yellow, green, blue }));
			// Each index from 2 to 8 is compared with the two blocks below it.
			Assert.DoesNotContain(Enumerable.Range(2, 7), i => tower[i] == tower[i - 1] && tower[i] == tower[i - 2]);
			Assert.False(gc.help.active);
		}
	}

	[Fact]
	public void FeedingAnotherColourLowersOnlyThatSide()
	{
		Game(true);
		Monstr left = gc.monstorList[1];
		left.monstrType = green;
		float before = Bar(left).endurance, right = Bar(gc.monstorList[0]).endurance;
		gc.blockList[0].color = pink;
		Assert.Contains("sound: monstr dislike block", Moves("drag 0 -7"));
		Assert.InRange(Bar(left).endurance, before - 11, before - 10);
		// The right side only drifts by its normal drain of under one point.
		Assert.InRange(Bar(gc.monstorList[0]).endurance, right - 1, right);
	}

	/// <summary>The chicken's flag stays up for the ingot's time, counting both frames of each pass of the ability's loop.</summary>
	[Fact]
	public void IngotsStartAbilitiesForTheirTimeByTheSideTheyReach()
	{
		BlockColor[] ingots = { BlockColor.bronza, BlockColor.serebro, BlockColor.gold, BlockColor.almaz };
		// The first row of times is for side 0, the right creature, and the second row is for side
		// 1, the left one, each taken bronze to diamond.
		float[][] seconds = { new float[] { 4, 6, 10, 15 }, new float[] { 6, 10, 14, 18 } };
		for(int side = 0; side < 2; side++)
		{
			for(int tier = 0; tier < 4; tier++)
			{
				Game(true);
				gc.monstorList[side].monstrType = yellow;
				Tower(pink, yellow, pink, yellow, green, blue, green, blue, ingots[tier]);
				// An ingot that touches wall[1 - side] starts the ability of monstorList[side].
				gc.blockList[8].gameObject.SendMessage("OnTriggerEnter2D", gc.wall[1 - side]);
				// The check waits until 0.2 seconds before the time runs out, then waits 0.4
				// seconds more, so the two checks fall on either side of the end.
				Moves("wait " + (seconds[side][tier] - 0.2f).ToString(CultureInfo.InvariantCulture));
				Assert.True(gc.abilChik);
				Moves("wait 0.4");
				Assert.False(gc.abilChik);
			}
		}
	}

	[Fact]
	public void TwoRunsAreClearedOnce()
	{
		Game(true);
		Tower(pink, green, pink, blue, blue, blue, yellow, yellow, yellow);
		gc.Chek();
		Assert.Contains("scoreText: 60\n", Moves("wait 0.1"));
		// The blue run at indices 3 to 5 and the yellow run at 6 to 8 each score 30 and each leave
		// one bronze ingot.
		Assert.Equal(new[] { pink, green, pink, BlockColor.bronza, BlockColor.bronza }, Colors().Take(5));
		Assert.Equal(9, gc.blockList.Count);
	}

	[Fact]
	public void ARunOnASpecialBlockAtTheBottomIsCleared()
	{
		Game(true);
		// The clock at the bottom joins the yellow run above it, so all four blocks clear into one
		// bronze ingot at index 0.
		Tower(BlockColor.clock, yellow, yellow, yellow, pink, blue, pink, green, blue);
		gc.Chek();
		Assert.Contains("scoreText: 30\n", Moves("wait 0.1"));
		Assert.Equal(new[] { BlockColor.bronza, pink, blue, pink, green, blue }, Colors().Take(6));
	}
}
