/*
 * Runs one round of the tower game. It owns blockList, the stack of live blocks, and the two
 * monsters at the sides, and blocks report wall hits, landings and ground contact back through the
 * static inst. A landing on the newest block runs Chek, which finds runs of three same-colored
 * blocks and hands each to KillThemLater for scoring, an ingot, refill blocks and, on a type
 * match, a new monster. The 120-second clock or ground contact ends the round in GameOver, which
 * saves best score, credits and ability charges to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameController : MonoBehaviour {
	public GameObject[] block;
	public Transform blockPos;
	public GameObject[] blockIngot;
	public Transform[] pointCreatMonstr;
	public GameObject[] monstrPrefab;
	private GameObject monstr1;
	private GameObject monstr2;
	/// <summary>
	/// Index 0 is the monster spawned at pointCreatMonstr[0], which walks in from the right and
	/// gets blocks hitting the right wall; index 1 is the left one.
	/// </summary>
	public List<Monstr> monstorList;
	/// <summary>
	/// Spawn order, oldest first and newest last. The sorting-order loops read its first nine
	/// entries, so it needs at least nine.
	/// </summary>
	public List<Block> blockList;
	public List<Block> blockListCol;
	public static GameController inst;
	public Collider2D[] wall;
	private int score;
	private int bestScore;
	private int credits;
	private int abilNum;
	/// <summary>
	/// The two fields old and cou are shared by StartCor and GenNewBlock. They hold the last prefab
	/// index drawn and how many times in a row it repeated; -1 means nothing has been drawn yet.
	/// </summary>
	private int old = -1;
	private int cou;
	private int randomMonstr1;
	private int randomMonstr2;
	private bool stop;

	public GameObject floor;
	public bool abilChik;
	public bool abilChamel;
	public bool abilElephant;

	/// <summary>
	/// False until the first clear is saved; while false, the opening tower is fixed and hints
	/// show.
	/// </summary>
	private bool tutorial;

	public float timeGame;
	public GameObject help;
	public GameObject help2;

	public MLabel timeGameText;
	public MLabel scoreText;
	public MLabel abilText;

	private Animator animMonstr1;
	private Animator animMonstr2;

	private GameCenter gameCenter;

	void Awake(){
		gameCenter = new GameCenter();
		gameCenter.Initialize ();
		inst = this;
		// M2 spends one charge on monstorList[0] and M1 on monstorList[1]. Both counters show the
		// shared abilNum, and Save stores the lower count at once.
		MScene.instance.getButton("M2").onClick = (a) =>{
			if(abilNum > 0)
			{
				GameObject.Find("UpSnd").GetComponent<MSound>().play(0);
				abilNum--;
				monstorList[0].Ability(10);
				GameObject.Find("num2").GetComponent<MLabel>().text = abilNum.ToString();
				GameObject.Find("num1").GetComponent<MLabel>().text = abilNum.ToString();
				Save();

			}
		};
		MScene.instance.getButton("M1").onClick = (a) =>{
			if(abilNum > 0)
			{
				GameObject.Find("UpSnd").GetComponent<MSound>().play(0);
				abilNum--;
				monstorList[1].Ability(10);
				GameObject.Find("num1").GetComponent<MLabel>().text = abilNum.ToString();
				GameObject.Find("num2").GetComponent<MLabel>().text = abilNum.ToString();
				Save();
			}
		};
	}

	void Start () {
		Load();
		tutorial = PlayerPrefsX.GetBool("tutorial");
		timeGame = 120f;
		randomMonstr1 = Random.Range(0,4);
		randomMonstr2 = Random.Range(0,4);
		while(randomMonstr1 == randomMonstr2)
		{
			randomMonstr2 = Random.Range(0,4);
		}
		monstr1 = Instantiate(monstrPrefab[randomMonstr1],pointCreatMonstr[0].position,Quaternion.identity) as GameObject;
		monstr2 = Instantiate(monstrPrefab[randomMonstr2],pointCreatMonstr[1].position,Quaternion.identity) as GameObject;
		monstorList.Add(monstr1.GetComponent<Monstr>());
		monstorList.Add(monstr2.GetComponent<Monstr>());
		animMonstr1 = monstr1.GetComponent<Animator>();
		animMonstr2 = monstr2.GetComponent<Animator>();
		monstr2.transform.localScale = new Vector3(-1,1,1);
		StartCoroutine(MonstrGo());

		StartCoroutine(StartCor());
	}

	IEnumerator StartCor()
	{

		blockList = new List<Block>();
		// First play builds a fixed tower from prefab indices 0,1,1,3,1,2,3,2,0, 3 units apart,
		// each drawn behind the one spawned before it via sortingOrder -i.
		if(!tutorial)
		{
			GameObject go = Instantiate(block[0],blockPos.position + Vector3.up*0*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = 0;
			yield return new WaitForSeconds(0.05f);
			go = Instantiate(block[1],blockPos.position + Vector3.up*1*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = -1;
			yield return new WaitForSeconds(0.05f);
			go = Instantiate(block[1],blockPos.position + Vector3.up*2*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = -2;
			yield return new WaitForSeconds(0.05f);
			go = Instantiate(block[3],blockPos.position + Vector3.up*3*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = -3;
			yield return new WaitForSeconds(0.05f);
			go = Instantiate(block[1],blockPos.position + Vector3.up*4*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = -4;
			yield return new WaitForSeconds(0.05f);
			go = Instantiate(block[2],blockPos.position + Vector3.up*5*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = -5;
			yield return new WaitForSeconds(0.05f);
			go = Instantiate(block[3],blockPos.position + Vector3.up*6*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = -6;
			yield return new WaitForSeconds(0.05f);
			go = Instantiate(block[2],blockPos.position + Vector3.up*7*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = -7;
			yield return new WaitForSeconds(0.05f);
			go = Instantiate(block[0],blockPos.position + Vector3.up*8*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			go.renderer.sortingOrder = -8;
			yield return new WaitForSeconds(0.05f);

		}

		if(tutorial)
		{
			for(int i = 0; i < 9; i++)
			{
				int h;
				if(Random.Range(0,100) <= 100)
				{
					h = Random.Range(0,4);
				}
				else
				{
					h = Random.Range (4,8);
				}

				// Allows at most two equal draws in a row. Draws 2,2,2 make cou 0,1,2, so the
				// third is redrawn until it differs and cou resets.
				if(h == old)
				{
					cou++;
				}
				else
					cou = 0;
				old = h;
				if(cou == 2)
				{
					while(old == h)
						{
							h = Random.Range(0,4);	
						}
					old = h;
					cou = 0;
				}
				GameObject go = Instantiate(block[h],blockPos.position + Vector3.up*i*3,Quaternion.identity) as GameObject;
				ReportBlock(go.GetComponent<Block>());
				go.renderer.sortingOrder = -i;
				yield return new WaitForSeconds(0.05f);
			}

		}
		yield return new WaitForSeconds(1);
		if(!tutorial)
		{
			// The hint goes on the fourth block; position is set after parenting, so (1,0,0) is in
			// world space.
			help.transform.parent = blockList[3].transform;
			help.transform.position = new Vector3(1,0,0);
			help.active = true;
		}

	}

	void Save()
	{
		PlayerPrefs.SetInt("bestscore", bestScore);
		PlayerPrefs.SetInt("currentscore", credits);
		PlayerPrefs.SetInt("abilnum", abilNum);
	}

	void Load()
	{
		bestScore = PlayerPrefs.GetInt("bestscore");
		credits = PlayerPrefs.GetInt("currentscore");
		abilNum = PlayerPrefs.GetInt("abilnum", 5);
	}

	public void CorutinAbilText(string abil)
	{
		StartCoroutine(AbillityText(abil));
	}

	/// <summary>
	/// Snaps the label back to scale 1 and white, then shows abil while it grows to 1.5 and fades
	/// out over one second, and finally clears it.
	/// </summary>
	public IEnumerator AbillityText(string abil)
	{
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo(abilText.gameObject, new Vector3(1,1,1), 0.001f);
		iTween.ColorTo(abilText.gameObject, Color.white, 0.001f);
		
		yield return new WaitForSeconds(0.1f);
		abilText.text = abil;
		iTween.ScaleTo(abilText.gameObject, new Vector3(1.5f,1.5f,1), 1);
		iTween.ColorTo(abilText.gameObject, Color.clear, 1);
		yield return new WaitForSeconds(1);
		abilText.text = string.Empty;
	}

	/// <summary>
	/// Every 0.01 s it walks monster 1 left until x ≤ 7.5 and monster 2 right until x ≥ -7.5 at
	/// speed 10, stopping each with the stan trigger. It ends once both have arrived.
	/// </summary>
	IEnumerator MonstrGo()
	{
		bool arrived1 = false;
		bool arrived2 = false;
		while(!arrived1||!arrived2)
		{

		if(monstr1.transform.position.x>7.5)
		{
			monstr1.rigidbody2D.velocity = -Vector2.right*10;
		}
		else
		{
			monstr1.rigidbody2D.velocity = Vector2.zero;
			animMonstr1.SetTrigger("stan");
			arrived1 = true;
		}

		if(monstr2.transform.position.x<-7.5)
		{
			monstr2.rigidbody2D.velocity = Vector2.right*10;
		}
		else
		{
			animMonstr2.SetTrigger("stan");
			monstr2.rigidbody2D.velocity = Vector2.zero;
			arrived2 = true;
		}
		yield return new WaitForSeconds(0.01f);
		}
	}

	public void ReportBlock(Block block)
	{
		blockList.Add(block);
	}

	public void BlockCol(Block block)
	{
		// Both blocks of a contact report it. Only the newest block in blockList starts a check,
		// so matches are searched from the block that just arrived.
		if(blockList.IndexOf(block) == blockList.Count - 1)
		{
			Chek();
		}
	}

	public void WolCol(Block block, int k)
	{
		Destroy(block.gameObject);
		blockList.Remove(block);
		// k 2 is the right wall and monstorList[0], k 1 is the left wall and monstorList[1], and 0
		// only removes the block. A plain color not matching the monster lowers its endurance, a
		// matching color raises it, and ingots charge its ability, the left monster by more (6–18
		// against 4–15).
		if(k == 2)
		{
			if(monstorList[0].monstrType != block.color)
			{
				if(block.color == BlockColor.blue||block.color == BlockColor.yellow||block.color == BlockColor.pink||block.color == BlockColor.green)
				monstorList[0].MinusEndurance();
			}
		
			if(monstorList[0].monstrType == block.color)
			{
				monstorList[0].PlusEndurance();
			}

			switch (block.color)
			{
				case BlockColor.bronza:
				monstorList[0].Ability(4);
				break;
				case BlockColor.serebro:
				monstorList[0].Ability(6);
				break;
				case BlockColor.gold:
				monstorList[0].Ability(10);
				break;
				case BlockColor.almaz:
				monstorList[0].Ability(15);
				break;
			}
		}
		if(k == 1)
		{
			if(monstorList[1].monstrType != block.color)
			{
				if(block.color == BlockColor.blue||block.color == BlockColor.yellow||block.color == BlockColor.pink||block.color == BlockColor.green)
					monstorList[1].MinusEndurance();
			}
			
			if(monstorList[1].monstrType == block.color)
			{
				monstorList[1].PlusEndurance();
			}
			switch (block.color)
			{
			case BlockColor.bronza:
				monstorList[1].Ability(6);
				break;
			case BlockColor.serebro:
				monstorList[1].Ability(10);
				break;
			case BlockColor.gold:
				monstorList[1].Ability(14);
				break;
			case BlockColor.almaz:
				monstorList[1].Ability(18);
				break;
			}
		}
		// StartCoroutine runs GenNewBlock up to its first yield right away, so the replacement is
		// in blockList before the loop below reads nine entries.
		StartCoroutine(GenNewBlock(1));

		for(int i = 0; i < 9; i++)
		{
			blockList[i].renderer.sortingOrder = -i;
		}
	}

	public void Earthquake()
	{
		iTween.ShakeRotation(floor, new Vector3(0,0,50),1);
		iTween.ShakePosition(floor, new Vector3(1,1,0),1);
		iTween.ShakePosition(gameObject, new Vector3(0,1,0),1);
	}

	IEnumerator GenNewBlock(int count)
	{
		for(int i = 0; i < count; i++)
		{
			int h;
			// Range(0,100) gives 0–99, so 91 draws in 100 take a plain block from prefabs 0–3 and
			// the rest take one of 4–7.
			if(Random.Range(0,100) <= 90)
			{
				h = Random.Range(0,4);
			}
			else
			{
				h = Random.Range (4,8);
			}
			if(h == old)
			{
				cou++;
			}
			else
				cou = 0;
			old = h;
			// Same rule as StartCor, but the redraw may pick any of the eight prefabs.
			if(cou == 2)
			{
				while(old == h)
				{
					h = Random.Range(0,8);	
				}
				old = h;
				cou = 0;
			}
			GameObject go = Instantiate(block[h],blockPos.position + Vector3.up*i*3,Quaternion.identity) as GameObject;
			ReportBlock(go.GetComponent<Block>());
			yield return new WaitForSeconds(0.01f);
		}
		for(int i = 0; i < 9;i++)
		{
			blockList[i].renderer.sortingOrder = -i;
		}
		yield return new WaitForSeconds(1);
	}


	/// <summary>
	/// Walks blockList from the newest block down, building runs. A run starts at one block and
	/// adds blocks of its color, which are counted in num, and clock, dynamite, concrete or safe
	/// blocks, which are added but not counted. It ends at the next block of another countable
	/// color, or at index 0. A run with num ≥ 2, meaning three same-colored blocks, goes to
	/// KillThemLater with the index i where it ended, and one check can queue several runs.
	/// </summary>
	public void Chek()
	{
		if(blockList.Count > 1)
		{
			blockListCol.Clear();
			blockListCol.Add(blockList[blockList.Count - 1]);
			int num = 0;
			BlockColor colorOld;
			BlockColor col = blockList[blockList.Count - 1].color;
			for(int i = blockList.Count - 2; i >= 0; i--)
			{
				colorOld = blockList[i].color;
				if(colorOld == col || colorOld == BlockColor.clock || colorOld == BlockColor.dynamite || colorOld == BlockColor.concrete|| colorOld == BlockColor.safe)
				{
					if(colorOld == BlockColor.pink || colorOld == BlockColor.green || colorOld == BlockColor.blue || colorOld == BlockColor.yellow|| colorOld == BlockColor.bronza|| colorOld == BlockColor.serebro|| colorOld == BlockColor.gold|| colorOld == BlockColor.almaz)
					{
						num++;
						blockListCol.Add(blockList[i]);
					}
					else
					{
						blockListCol.Add(blockList[i]);
					}
				}
				// For example, from the newest: blue, blue, clock, blue, green. The blues reach
				// num 2 and the clock joins without ending the run. Green ends it, so those four
				// go out with i at green, and a new run starts at green.
				if(colorOld != col || i == 0)
				{
					if(i == 0 || colorOld == BlockColor.pink || colorOld == BlockColor.green || colorOld == BlockColor.blue || colorOld == BlockColor.yellow|| colorOld == BlockColor.bronza|| colorOld == BlockColor.serebro|| colorOld == BlockColor.gold|| colorOld == BlockColor.almaz)
					{
						if(num >= 2)
						{
							// A copy is taken because blockListCol is cleared and refilled right
							// after.
							List<Block> blockListKill = blockListCol.GetRange(0,blockListCol.Count);
							StartCoroutine(KillThemLater(blockListKill,i));
						}
						blockListCol.Clear();
						blockListCol.Add(blockList[i]);
						num = 0;
						col = colorOld;
					}
				}
			}
		}
	}

	/// <summary>
	/// Scores and removes one run, puts an ingot where it stood and refills the tower to the same
	/// count. bList is newest first, so its last entry is the lowest in blockList, and i is the
	/// block below the run.
	/// </summary>
	IEnumerator KillThemLater(List<Block> bList, int i)
	{
		for(int u = 0; u < bList.Count;u++)
		{
			bList[u].concrete = true;
		}

		foreach(Block col in bList)
		{
			iTween.ColorTo(col.gameObject, Color.clear,1);
		}

		yield return new WaitForSeconds(0.01f);
		// True when the run reached the bottom; then i is 0 but belongs to the run, so the ingot
		// goes to index 0 instead of i+1.
		bool last = blockList.IndexOf(bList[bList.Count-1]) == 0;

		for(int q = 0; q < bList.Count;q++)
		{
			switch (bList[q].color)
			{
			case BlockColor.blue:
				score = score + (abilChik?50:10);
				break;
			case BlockColor.green:
				score = score + (abilChik?50:10);
				break;
			case BlockColor.pink:
				score = score + (abilChik?50:10);
				break;
			case BlockColor.yellow:
				score = score + (abilChik?50:10);
				break;
			case BlockColor.bronza:
				score = score + (abilChik?125:25);
				break;
			case BlockColor.serebro:
				score = score + (abilChik?250:50);
				break;
			case BlockColor.gold:
				score = score + (abilChik?500:100);
				break;
			case BlockColor.almaz:
				score = score + (abilChik?1000:200);
				break;
			case BlockColor.safe:
				score = score + 30;
				GameObject.Find("safe bonus").GetComponent<MSound>().play();
				break;
			case BlockColor.clock:
				timeGame = timeGame + 10;
				GameObject.Find("bonus time").GetComponent<MSound>().play();
				break;
			case BlockColor.dynamite:
				score = score + 15;
				break;
			case BlockColor.concrete:
				score = score + 15;
				break;
			}

			blockList.Remove(bList[q]);
			Destroy(bList[q].gameObject);
		}
		
		// Transforms stay readable after Destroy until the frame ends; the ingot appears at the
		// run's mean height.
		float posY = 0;
		for(int w = 0; w < bList.Count;w++)
		{
			posY = posY + bList[w].transform.position.y;
		}
		GameObject.Find("combo").GetComponent<MSound>().play();
		posY = posY/bList.Count;
		int ingot = 0;

		// The ingot comes from the run's newest block: bronza gives index 1, serebro 2, gold 3,
		// and any other color 0.
		switch (bList[0].color)
		{
		case BlockColor.bronza:
			ingot = 1;
			break;
		case BlockColor.serebro:
			ingot = 2;
			break;
		case BlockColor.gold:
			ingot = 3;
			break;
		}

		GameObject go = Instantiate(blockIngot[ingot],new Vector3(0,posY,0),Quaternion.identity) as GameObject;
		// Removing blocks above i does not shift i, so i+1 is where the run began. A run at 4–6
		// over a different block at 3 puts the ingot at 4.
		blockList.Insert(last?0:i+1,go.GetComponent<Block>());
		if(abilChamel)
		{
			GameObject go2 = Instantiate(blockIngot[ingot],new Vector3(0,posY-2,0),Quaternion.identity) as GameObject;
			blockList.Insert(last?0:i+1,go2.GetComponent<Block>());
		}

		int ingots = 1;
		if(abilChamel)
		{
			ingots = 2;
		}
		// Keeps the count steady: three removed with one ingot means two new blocks, or one new
		// block with the second ingot.
		StartCoroutine(GenNewBlock(bList.Count - ingots));
				
		for(int u = 0; u < blockList.Count; u++)
		{
			blockList[u].renderer.sortingOrder = -u;
		}
		
		// A monster whose type matches the cleared color walks off toward its side. It is killed
		// after 0.5 s and replaced by a prefab index differing from the other monster's, and
		// MonstrGo walks the new one in.
		if(monstorList[0].monstrType == bList[0].color)
		{
			randomMonstr1 = Random.Range(0,4);
			while(randomMonstr1 == randomMonstr2)
			{
				randomMonstr1 = Random.Range(0,4);
			}
			monstr1.transform.localScale = new Vector3(-1,1,1);
			animMonstr1.SetTrigger("go");
			monstr1.rigidbody2D.velocity = Vector2.right*10;
			monstorList[0].noAbil = true;
			yield return new WaitForSeconds(0.5f);
			monstorList[0].KillMonstr();
			monstorList[0] = null;
			monstr1 = Instantiate(monstrPrefab[randomMonstr1],pointCreatMonstr[0].position,Quaternion.identity) as GameObject;
			monstorList[0] = monstr1.GetComponent<Monstr>();
			animMonstr1 = monstr1.GetComponent<Animator>();
			StartCoroutine(MonstrGo());
		}

		if(monstorList[1].monstrType == bList[0].color)
		{
			randomMonstr2 = Random.Range(0,4);
			while(randomMonstr1 == randomMonstr2)
			{
				randomMonstr2 = Random.Range(0,4);
			}
			monstr2.transform.localScale = new Vector3(1,1,1);
			animMonstr2.SetTrigger("go");
			monstr2.rigidbody2D.velocity = -Vector2.right*10;
			monstorList[1].noAbil = true;
			yield return new WaitForSeconds(0.5f);
			monstorList[1].KillMonstr();
			monstorList[1] = null;
			monstr2 = Instantiate(monstrPrefab[randomMonstr2],pointCreatMonstr[1].position,Quaternion.identity) as GameObject;
			monstorList[1] = monstr2.GetComponent<Monstr>();
			animMonstr2 = monstr2.GetComponent<Animator>();
			monstr2.transform.localScale = new Vector3(-1,1,1);
			StartCoroutine(MonstrGo());
		}

		// The first clear ends the tutorial: the second hint is attached to blockList[1] and the
		// flag is saved.
		if(!tutorial)
		{
			help2.transform.parent = blockList[1].transform;
			help2.transform.position = new Vector3(1,0,0);
			help2.active = true;
			tutorial = true;
			PlayerPrefsX.SetBool("tutorial", tutorial);
		}
	}

	void Update () {
		scoreText.text = score.ToString();
		if(!stop)
		{
			timeGame -= Time.deltaTime;
		}
		// Shows whole minutes and a zero-padded seconds field: 75.4 gives 1:15 and 65.0 gives
		// 1:05.
		timeGameText.text = ((int)timeGame/60) + ":" + ((int)(timeGame%60)<10?"0":System.String.Empty) +((int)(timeGame%60));
		// Once stop halts the countdown, this pins the shown time at 0:00 instead of any overshoot
		// below zero.
		if(timeGame <= 0 && !stop)
		{
			GameOver();
			timeGame = 0f;
		}
		// The second hint shows as the tutorial is recorded as seen, so a click hides it too while
		// it shows; it is gone once the ingot it points at is.
		if(Input.GetMouseButtonDown(0) && (!tutorial || help2 && help2.active))
		{
			help.active = false;
			help2.active = false;
		}
	}

	public void GameOver()
	{
		// Once a game: more blocks touching the ground would add the score to the credits again.
		if(stop)
			return;
		if(score > bestScore)
		{
			bestScore = score;
			gameCenter.ReportScore(bestScore);
		}
		credits += score;
		Save ();
		Game.instance.Complete(false, 0);
		stop = true;
		// Time at or below zero means the clock ran out; otherwise a block reached the ground.
		if(timeGame <= 0)
			GameObject.Find("time is up").GetComponent<MSound>().play();
		else
			GameObject.Find("tower fall").GetComponent<MSound>().play();

		GameObject.Find("Scores").GetComponent<MLabel>().text = Localization.getText("curscore") + ": " + score.ToString();
		GameObject.Find("BestScore").GetComponent<MLabel>().text = Localization.getText("record") + ": " + bestScore.ToString();
		GameObject.Find("CurScore").GetComponent<MLabel>().text = Localization.getText("credits") + ": " + credits.ToString();
	}

	public void AbilElephantStart()
	{
		// Enables both wall colliders and slides them from (-6,-10) and (6,-10) into place over
		// 0.1 s. Block turns them off while a block is held and back on when it is released or
		// reaches a side.
		wall[0].enabled = true;
		wall[1].enabled = true;
		iTween.MoveFrom(wall[0].gameObject, new Vector3(-6,-10,0),0.1f);
		iTween.MoveFrom(wall[1].gameObject, new Vector3(6,-10,0),0.1f);
	}

	public void AbilElephantExit()
	{
		wall[0].enabled = false;
		wall[1].enabled = false;
	}
}
