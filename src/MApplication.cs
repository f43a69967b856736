using UnityEngine;

public class MApplication : MonoBehaviour
{
	public static MApplication instance;

	/// <summary>
	/// Grants free credits in the shop; off unless set on the object.
	/// </summary>
	public bool screenshotUnlock;

	void Awake()
	{
		instance = this;
	}
}
