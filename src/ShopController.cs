/*
 * Runs the shop screen: four pack buttons trade credits for boosters, and a fifth opens the credit
 * purchase window. Credits and booster count are held in fields loaded from PlayerPrefs in Start.
 * Save writes them back after each successful buy or PlusMany call, and Update redraws them in the
 * labels every frame.
 */
using UnityEngine;

public class ShopController : MonoBehaviour
{
	private int credits;
	private int abilNum;
	
	private MLabel score;
	private MLabel num;
	
	public GameObject winNoMany;
	public GameObject winShopMany;
	
	public static ShopController inst;
	
	void Awake()
	{
		inst = this;
		// The callbacks are attached in Awake but read credits at click time, so they use the
		// values Load sets in Start.
		MScene.instance.getButton("podlojka1").onClick = delegate(MButton a)
		{
			GameObject.Find("UpSnd").GetComponent<MSound>().play(0);
			// For example, 25000 credits buying this pack leaves 15000 and one more booster, saved
			// at once. With 9000 credits nothing changes and the not-enough window appears.
			if(credits >= 10000)
			{
				credits -= 10000;
				abilNum++;
				Save();
			}
			else
			{
				Instantiate(winNoMany);
			}
		};
	
		MScene.instance.getButton("podlojka2").onClick = delegate(MButton a)
		{
			GameObject.Find("UpSnd").GetComponent<MSound>().play(0);
			// Bigger packs cost less per booster: 10000, 9000, 8000 and 7000 each for packs 1 to
			// 4.
			if(credits >= 18000)
			{
				credits -= 18000;
				abilNum += 2;
				Save();
			}
			else
			{
				Instantiate(winNoMany);
			}
		};
	
	MScene.instance.getButton("podlojka3").onClick = delegate(MButton a)
		{
			GameObject.Find("UpSnd").GetComponent<MSound>().play(0);
			if(credits >= 40000)
			{
				credits -= 40000;
				abilNum += 5;
				Save();
			}
			else
			{
				Instantiate(winNoMany);
			}
		};
	
	MScene.instance.getButton("podlojka4").onClick = delegate(MButton a)
		{
			GameObject.Find("UpSnd").GetComponent<MSound>().play(0);
			if(credits >= 70000)
			{
				credits -= 70000;
				abilNum += 10;
				Save();
			}
			else
			{
				Instantiate(winNoMany);
			}
		};
	
	MScene.instance.getButton("BuyCredits").onClick = delegate(MButton a)
		{
			GameObject.Find("UpSnd").GetComponent<MSound>().play(0);
			Instantiate(winShopMany);
		};
	}
	
	void Start ()
	{
		Load();
		if(MApplication.instance.screenshotUnlock)
		{
			// This bonus is added in memory only and reaches PlayerPrefs when a later Save runs.
			credits += 500000;	
		}
		score = GameObject.Find("Score").GetComponent<MLabel>();		
		num = GameObject.Find("NumAbil").GetComponent<MLabel>();
		GameObject.Find("TextBuy").GetComponent<MLabel>().text = Localization.getText("buycredits");
		GameObject.Find("Text1").GetComponent<MLabel>().text = Localization.getText("booster") + ": +1";
		GameObject.Find("Text2").GetComponent<MLabel>().text = Localization.getText("booster") + ": +2";
		GameObject.Find("Text3").GetComponent<MLabel>().text = Localization.getText("booster") + ": +5";
		GameObject.Find("Text4").GetComponent<MLabel>().text = Localization.getText("booster") + ": +10";
	}
	
	private void Save()
	{
		PlayerPrefs.SetInt("currentscore", credits);
		PlayerPrefs.SetInt("abilnum", abilNum);
	}
	
	private void Load()
	{
		credits = PlayerPrefs.GetInt("currentscore",0);
		// With no saved values, a player starts with 0 credits and 5 boosters.
		abilNum = PlayerPrefs.GetInt("abilnum",5);
	}
	
	void Update()
	{
		// Rebuilt every frame, so purchases show without any explicit refresh.
		score.text = Localization.getText("credits") + ": " + credits.ToString();
		num.text = Localization.getText("booster") + ": " + abilNum.ToString();
	}
	
	public void PlusMany(int many)
	{
		// Saved at once, unlike the bonus added in Start.
		credits += many;
		Save();	
	}
}
