// A plain stand-in for the Game Center leaderboard and sign-in service: it prints what it does and
// sends nothing anywhere.
using System;

public class GameCenter
{
	public void Initialize()
	{
		Console.WriteLine("Game Center: local player signed in");
	}

	public void ReportScore(int score)
	{
		Console.WriteLine("Game Center: score " + score + " reported");
	}
}
