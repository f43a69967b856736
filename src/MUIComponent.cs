using UnityEngine;

public class MUIComponent : MonoBehaviour
{
	public enum AligmentType
	{
		NONE,
		LEFT,
		RIGHT
	}

	public AligmentType aligment;
	public Vector2 aligmentPadding;

	/// <summary>
	/// LEFT and RIGHT keep the object's x at that edge of the main camera's view plus
	/// aligmentPadding.x; NONE leaves it where it is.
	/// </summary>
	void Update()
	{
		if(aligment == AligmentType.NONE)
			return;
		float edge = Camera.main.ScreenToWorldPoint(new Vector3(aligment == AligmentType.LEFT ? 0 : Screen.width, 0, 0)).x;
		Vector3 pos = transform.position;
		pos.x = edge + aligmentPadding.x;
		transform.position = pos;
	}
}
