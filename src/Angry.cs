using UnityEngine;

public class Angry : MonoBehaviour {
	public SpriteRenderer Fill;
	public SpriteRenderer Down;
	private float fillWidth;
	private float fillHeight;
	private Sprite fillSprite;
	
	public float endurance;
	public float enduranceMax;
	public bool angry;

	public Monstr m;

	void Awake () {
		fillWidth = Fill.sprite.rect.width;
		fillHeight = Fill.sprite.rect.height;
		endurance = 100;
		enduranceMax = endurance;
	}

	void Update () {
		endurance = Mathf.Clamp(endurance, 0, enduranceMax);
		// The pivot's x is enduranceMax/2/endurance in sprite units, so the bar shrinks toward one
		// side; +0.01 avoids dividing by zero and Max(1, …) keeps the rect at least one pixel
		// wide.
		// The sprite made the frame before is destroyed; the art's own sprite is kept.
		Destroy(fillSprite);
		Fill.sprite = Sprite.Create(Fill.sprite.texture, new Rect(0, 0, Mathf.Max(1, endurance*fillWidth/enduranceMax), fillHeight), new Vector2(enduranceMax/2/(endurance+0.01f),0.5f));
		fillSprite = Fill.sprite;
		if(!angry)
		{
			endurance -= 3*Time.deltaTime;
		}
		// Runs every frame while endurance stays at zero, so Monstr.Angry is called repeatedly
		// until endurance rises again.
		if(endurance <= 0)
		{
			m.Angry();
		}
	}
}
