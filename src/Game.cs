using UnityEngine;

public class Game : MonoBehaviour
{
	public static Game instance;

	/// <summary>
	/// The end window, with the labels Scores, BestScore and CurScore; hidden until the level ends.
	/// </summary>
	public GameObject window;

	void Awake()
	{
		instance = this;
	}

	public void Complete(bool win, int stars)
	{
		window.active = true;
	}
}
