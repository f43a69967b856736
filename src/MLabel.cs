using UnityEngine;

/// <summary>
/// A text label: its text and colour reach the screen through the TextMesh beside it, and its order
/// is the renderer's sorting order.
/// </summary>
public class MLabel : MUIComponent
{
	public string text
	{
		get { return GetComponent<TextMesh>().text ?? string.Empty; }
		set { GetComponent<TextMesh>().text = value; }
	}

	public Color textColor
	{
		get { return GetComponent<TextMesh>().color; }
		set { GetComponent<TextMesh>().color = value; }
	}

	public int order
	{
		get { return renderer.sortingOrder; }
		set { renderer.sortingOrder = value; }
	}
}
