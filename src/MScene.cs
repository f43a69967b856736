using UnityEngine;

public class MScene : MonoBehaviour
{
	public static MScene instance;

	void Awake()
	{
		instance = this;
	}

	public MButton getButton(string name)
	{
		// If no object has this name, Find returns null and this line throws.
		return GameObject.Find(name).GetComponent<MButton>();
	}
}
