/*
 * Draws an outline around an MLabel by cloning its object eight times. Each clone is offset by
 * borderWidth toward a side or corner, tinted with color and sorted just behind the original.
 * Start builds the copies through makeBorderPart, and Update copies the label's text to all of
 * them whenever it changes.
 */
using UnityEngine;

public class TextBorder : MonoBehaviour
{	
	public Color color = Color.white;
	public float borderWidth = 0.03f;
	
	private MLabel thisLabel;	
	
	private MLabel[] border;
	
	private GameObject goodClone;
	
	void Start()
	{
		// Without an MLabel nothing is built and border stays null. The thisLabel null check in
		// Update then keeps it from reading border.
		if((thisLabel = this.gameObject.GetComponent<MLabel>()) == null)
			return;
			
		border = new MLabel[8];
		
		GameObject t1 = Instantiate(this.gameObject) as GameObject;
		makeBorderPart(t1, new Vector3(-borderWidth, 0, 0), ref border[0]);
	
		GameObject t2 = Instantiate(t1) as GameObject;
		makeBorderPart(t2, new Vector3(+borderWidth, 0, 0), ref border[1]);
	
		GameObject t3 = Instantiate(t1) as GameObject;
		makeBorderPart(t3, new Vector3(0, +borderWidth, 0), ref border[2]);
	
		GameObject t4 = Instantiate(t1) as GameObject;
		makeBorderPart(t4, new Vector3(0, -borderWidth, 0), ref border[3]);
	
		GameObject t5 = Instantiate(t1) as GameObject;
		makeBorderPart(t5, new Vector3(+borderWidth, -borderWidth, 0), ref border[4]);
	
		GameObject t6 = Instantiate(t1) as GameObject;
		makeBorderPart(t6, new Vector3(-borderWidth, -borderWidth, 0), ref border[5]);
	
		GameObject t7 = Instantiate(t1) as GameObject;
		makeBorderPart(t7, new Vector3(+borderWidth, +borderWidth, 0), ref border[6]);
	
		GameObject t8 = Instantiate(t1) as GameObject;
		makeBorderPart(t8, new Vector3(-borderWidth, +borderWidth, 0), ref border[7]);	
	}

	void makeBorderPart(GameObject copy, Vector3 pos, ref MLabel borderPart)
	{
		// Clones carry this component, so removing it stops each copy from building its own
		// border. Children are removed so only the text is copied. Destroy is deferred to the end
		// of the frame, so childCount stays fixed during the loop.
		Destroy(copy.GetComponent<TextBorder>());
		if(copy.GetComponent<MLabel>())
		{
			copy.GetComponent<MLabel>().order--;
		}
		if(copy.transform.childCount > 0)
		{
			for(int i = 0; i < copy.transform.childCount; i++)
				Destroy(copy.transform.GetChild(i).gameObject);
		}	
		
		copy.renderer.sortingLayerID = this.renderer.sortingLayerID;
		// The copy sits one sorting step below the original, and its MLabel order is lowered too,
		// so it draws behind the text.
		copy.renderer.sortingOrder = this.renderer.sortingOrder - 1;
		copy.transform.parent = this.transform;
		copy.transform.localScale = new Vector3(1, 1, 1);
		copy.transform.localPosition = pos;
		borderPart = copy.GetComponent<MLabel>();
		borderPart.textColor = color;
		borderPart.aligment = MUIComponent.AligmentType.NONE;
	}
	
	void Update()
	{
		// Only border[0] is compared, because every copy always receives the same text together.
		if(thisLabel != null && !thisLabel.text.Equals(border[0].text))
		{
			for(int i = 0; i < border.Length; i++)
			{
				border[i].text = thisLabel.text;	
			}
		}
	}
}
