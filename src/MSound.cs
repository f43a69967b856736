using UnityEngine;

public class MSound : MonoBehaviour
{
	public AudioClip[] clips;

	public void play(int index = 0)
	{
		AudioSource source = GetComponent<AudioSource>();
		// index must lie within clips, or the array access throws.
		source.clip = clips[index];
		source.Play();
	}

	public void stop()
	{
		GetComponent<AudioSource>().Stop();
	}
}
