/*
 * Shows the no-credits text and closes itself, with a sound, on a left mouse press.
 */
using UnityEngine;

public class WinNoMany : MonoBehaviour
{
	void Start ()
	{
		GameObject.Find("NoMany").GetComponent<MLabel>().text = Localization.getText("nocredits");
	}
	
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			GameObject.Find("UpSnd").GetComponent<MSound>().play(0);
			Destroy(this.gameObject);
		}
	}
}
