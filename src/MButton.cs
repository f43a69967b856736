using UnityEngine;

public class MButton : MonoBehaviour
{
	public System.Action<MButton> onClick;

	void OnMouseDown()
	{
		// With no handler set, a click is ignored.
		if(onClick != null)
		{
			onClick(this);
		}
	}
}
