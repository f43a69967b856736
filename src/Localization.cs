using System.Collections.Generic;

public class Localization
{
	static Dictionary<string, string> texts = new Dictionary<string, string>
	{
		{ "nocredits", "Not enough credits" },
		{ "curscore", "Score" },
		{ "record", "Record" },
		{ "credits", "Credits" },
		{ "sus", "Walls down" },
		{ "dream", "Sleep" },
		{ "combo", "Combo" },
		{ "buycredits", "Buy credits" },
		{ "booster", "Boosters" }
	};

	public static string getText(string key)
	{
		// The indexer throws KeyNotFoundException for an unknown key; there is no fallback text.
		return texts[key];
	}
}
