/*
 * Drives one creature. It plays sounds and animations and changes the endurance of a companion
 * Angry object that it spawns in Start. It also runs a timed power chosen by monstrType. Other
 * code reaches it through the static inst and calls Angry, MinusEndurance, PlusEndurance or
 * Ability. Ability restarts AbilityCorutin, which sets GameController flags or the Angry flag for
 * the power's length and clears them afterwards. KillMonstr removes both objects.
 */
using UnityEngine;
using System.Collections;
public class Monstr : MonoBehaviour
{
	private Animator anim;
	public BlockColor monstrType;
	public GameObject angrypref;
	private GameObject angry;
	private string abil = "";
	private float gPos;
	public bool noAbil;
	/// <summary>
	/// Set in Awake, so it points at the last creature awakened; KillMonstr does not clear it.
	/// </summary>
	public static Monstr inst;
	/// <summary>
	/// Seconds of power left: Ability sets it and AbilityCorutin counts it down by the real time
	/// each pass takes.
	/// </summary>
	private float timeAbil;
	private MUIComponent mui;
	private Angry an;
	private SpriteRenderer sprite;
	
	void Awake()
	{
		inst = this;
	}
	
	void Start()
	{		
		anim = this.gameObject.GetComponent<Animator>();
		angry = Instantiate(angrypref) as GameObject;
		angry.transform.position = new Vector2(30, 0);
		gPos = transform.position.x;
		// Gives the spawned Angry a back reference to this creature.
		angry.GetComponent<Angry>().m = this;	
		mui = angry.GetComponent<MUIComponent>();
		an = angry.GetComponent<Angry>();
		sprite = GetComponent<SpriteRenderer>();
		// The starting x picks the screen side for the Angry UI: negative x gives LEFT with +0.5
		// padding, anything else gives RIGHT with -0.5.
		if(gPos < 0)
		{
			mui.aligment = MUIComponent.AligmentType.LEFT;
			mui.aligmentPadding.x = 0.5f;
		}
		else
		{
			mui.aligment = MUIComponent.AligmentType.RIGHT;
			mui.aligmentPadding.x = -0.5f;
		}
	}
	
	public void Angry()
	{
		GameObject.Find("monster  earthquake 1").GetComponent<MSound>().play(0);
		anim.SetTrigger("push");
		GameController.inst.Earthquake();
		an.endurance += 50;
	}
	
	public void MinusEndurance()
	{
		GameObject.Find("monstr dislike block").GetComponent<MSound>().play(0);
		an.endurance -= 10;		
	}
	
	public void PlusEndurance()
	{
		GameObject.Find("monstr eating").GetComponent<MSound>().play(0);
		anim.SetTrigger("eat");
		an.endurance += 6;		
	}
	
	public void Ability(float time)
	{
		GameObject.Find("monstr eating 2").GetComponent<MSound>().play(0);
		// Stopping by name works because the coroutine is started by the same name, so a call
		// during a running power restarts it with the new time instead of running a second copy.
		StopCoroutine("AbilityCorutin");
		timeAbil = time;
		StartCoroutine("AbilityCorutin");
	}
	
	public void KillMonstr()
	{
		// The Angry object was instantiated without a parent, so destroying the creature alone
		// would leave it in the scene.
		Destroy(angry);
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Each loop pass flashes the creature and takes the time that the pass lasted off timeAbil, so
	/// the power lasts the given time.
	/// </summary>
	public IEnumerator AbilityCorutin()
	{
		switch(monstrType)
		{
		case BlockColor.blue: //elephant
			abil = Localization.getText("sus");
			GameController.inst.CorutinAbilText(abil);
			// The elephant exit runs first, and the flag and start are set only after a 0.3 s
			// pause.
			GameController.inst.AbilElephantExit();
			yield return new WaitForSeconds(0.3f);
			GameController.inst.abilElephant = true;
			GameController.inst.AbilElephantStart();
			// Each pass waits 0.01 s twice, which is at least two frames, so at 60 fps a 5 s power
			// runs about 150 passes of roughly 0.033 s. The test is >= 0, so a time of 0 still
			// gives one pass.
			while(timeAbil >= 0)
			{
				sprite.color = Color.red;
				float passStart = Time.time;
				yield return new WaitForSeconds(0.01f);
				sprite.color = Color.white;
				yield return new WaitForSeconds(0.01f);	
				timeAbil -= Time.time - passStart;
				if(noAbil)
				{
					timeAbil = 0;
					GameController.inst.abilElephant = false;
					GameController.inst.AbilElephantExit();	
				}
			}
			GameController.inst.abilElephant = false;
			GameController.inst.AbilElephantExit();			
			break;
		case BlockColor.yellow: //chiken
			abil = Localization.getText("credits") + " X5";
			GameController.inst.CorutinAbilText(abil);
			GameController.inst.abilChik = true;
			while(timeAbil >= 0)
			{
				sprite.color = Color.red;
				float passStart = Time.time;
				yield return new WaitForSeconds(0.01f);
				sprite.color = Color.white;
				yield return new WaitForSeconds(0.01f);	
				timeAbil -= Time.time - passStart;
				if(noAbil)
				{
					timeAbil = 0;
					GameController.inst.abilChik = false;
				}
			}

			GameController.inst.abilChik = false;
			break;
		case BlockColor.pink: //sheep
			abil = Localization.getText("dream");
			GameController.inst.CorutinAbilText(abil);
			// The sheep power sets the flag on the Angry object and holds the sleep animation
			// until the loop ends, then resets both.
			an.angry = true;
			anim.SetBool("sleep",true);
			while(timeAbil >= 0)
			{
				sprite.color = Color.red;
				float passStart = Time.time;
				yield return new WaitForSeconds(0.01f);
				sprite.color = Color.white;
				yield return new WaitForSeconds(0.01f);	
				timeAbil -= Time.time - passStart;
				if(noAbil)
				{
					timeAbil = 0;
					an.angry = false;
				}
			}
			an.angry = false;
			anim.SetBool("sleep",false);
			break;
		case BlockColor.green: //chamel
			abil = Localization.getText("combo") + " X2";
			GameController.inst.CorutinAbilText(abil);
			GameController.inst.abilChamel = true;
			while(timeAbil >= 0)
			{
				sprite.color = Color.red;
				float passStart = Time.time;
				yield return new WaitForSeconds(0.01f);
				sprite.color = Color.white;
				yield return new WaitForSeconds(0.01f);	
				timeAbil -= Time.time - passStart;
				if(noAbil)
				{
					timeAbil = 0;
					GameController.inst.abilChamel = false;
				}
			}
			GameController.inst.abilChamel = false;
			break;
		}
		// A monstrType other than these four cases skips the switch and ends here with no effect.
		yield break;
	}
}
