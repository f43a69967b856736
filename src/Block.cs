/*
 * A tower block the player drags sideways, which reports every outcome to GameController.inst.
 * Reaching a side-wall trigger hands it to a monster through WolCol, touching a same-tagged block
 * lets BlockCol check for matches, and touching the ground ends the game. Start picks a behavior
 * by color: concrete cannot be dragged, and dynamite counts down and explodes.
 */
using UnityEngine;
using System.Collections;

public class Block : MonoBehaviour {
	private bool drag;

	private float curMousX;	
	private float oldMousX;

	public bool concrete;
	public float time;
	public MLabel timerBoom;

	public BlockColor color;

	private Animator animr;

	public MSound ms;

	void Start () {
		switch(color)
		{
		case BlockColor.concrete:
			concrete = true;
			break;
		case BlockColor.dynamite:
			time = 30;
			ms.play(0);
			animr = GetComponent<Animator>();
			StartCoroutine(TimerBoom());
			break;
		case BlockColor.clock:
			break;
		case BlockColor.safe:
			break;
		}
	}

	/// <summary>
	/// The label shows 30 down to 1, one second apart, so the blast comes about 30 s after Start.
	/// WolCol with k 0 then removes the block without any monster effect.
	/// </summary>
	IEnumerator TimerBoom()
	{
		while(time>0)
		{
			timerBoom.text = time.ToString();
			time--;
			yield return new WaitForSeconds(1);
		}
		ms.stop();
		GameObject.Find("bomm").GetComponent<MSound>().play();
		animr.SetTrigger("boom");
		GameController.inst.Earthquake();
		yield return new WaitForSeconds(0.2f);
		GameController.inst.WolCol(this,0);
	}

	void Update () {
	}

	void FixedUpdate()
	{
		if(drag&&!concrete)
		{
			curMousX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
			
			// Horizontal speed is the cursor's world-x travel since the last physics step times
			// 200, so 0.05 units per step gives 10. Vertical speed is left to gravity.
			rigidbody2D.velocity = new Vector2((curMousX - oldMousX)*200, rigidbody2D.velocity.y);
			
			oldMousX = curMousX;
		}
	}

	void OnMouseDown()
	{
		drag = true;
		curMousX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;
		oldMousX = curMousX;
		if(GameController.inst.abilElephant)
		{
			GameController.inst.AbilElephantExit();
		}
	}
	
	void OnMouseUp()
	{
		drag = false;
		if(GameController.inst.abilElephant)
		{
			GameController.inst.AbilElephantStart();
		}
	}

	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == "WallLeft")
		{
			if(color == BlockColor.dynamite)
			{
				ms.stop();
			}
			if(GameController.inst.abilElephant)
			{
				GameController.inst.AbilElephantStart();
			}
			GameController.inst.WolCol(this, 1);
		}
		if(coll.gameObject.tag == "WallRight")
		{
			if(color == BlockColor.dynamite)
			{
				ms.stop();
			}
			if(GameController.inst.abilElephant)
			{
				GameController.inst.AbilElephantStart();
			}
			GameController.inst.WolCol(this, 2);
		}
	}

	void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == gameObject.tag)
		{
			GameController.inst.BlockCol(this);
		}
		if(coll.gameObject.name == "land")
		{
			GameController.inst.GameOver();
		}
	}
}
