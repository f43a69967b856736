// A small replacement for the iTween tween library: each tween is a component on its target that
// changes it every frame over the given game time and removes itself at the end. A new tween of the
// same kind on the same object takes the place of the running one.
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Vector3 rest, value;
	Color from, to;
	float time, elapsed;

	public static void ScaleTo(GameObject target, Vector3 scale, float time)
	{
		Add(target, "scale", time).value = scale;
	}

	public static void ColorTo(GameObject target, Color color, float time)
	{
		iTween tween = Add(target, "color", time);
		tween.from = target.renderer.material.color;
		tween.to = color;
	}

	/// <summary>Puts the object at the position and brings it back to where it was.</summary>
	public static void MoveFrom(GameObject target, Vector3 position, float time)
	{
		Add(target, "move", time).value = position;
		target.transform.position = position;
	}

	/// <summary>Moves it by random amounts within the given ones that shrink to nothing.</summary>
	public static void ShakePosition(GameObject target, Vector3 amount, float time)
	{
		Add(target, "shake", time).value = amount;
	}

	public static void ShakeRotation(GameObject target, Vector3 amount, float time)
	{
		Add(target, "turn", time).value = amount;
	}

	static iTween Add(GameObject target, string kind, float time)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.time = time;
		tween.rest = kind == "scale" ? target.transform.localScale : kind == "turn" ? target.transform.eulerAngles : target.transform.position;
		foreach(iTween old in target.GetComponents<iTween>())
		{
			if(old != tween && old.kind == kind && old.enabled)
			{
				// The one replaced hands on where the object rests, so shakes and moves end there.
				if(kind != "scale")
					tween.rest = old.rest;
				old.enabled = false;
				Destroy(old);
			}
		}
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float f = Mathf.Clamp(elapsed / time, 0, 1);
		Vector3 shake = new Vector3(value.x * Random.Range(-1f, 1f), value.y * Random.Range(-1f, 1f), value.z * Random.Range(-1f, 1f)) * (1 - f);
		switch(kind)
		{
		case "scale":
			transform.localScale = rest + (value - rest) * f;
			break;
		case "color":
			renderer.material.color = Color.Lerp(from, to, f);
			break;
		case "move":
			transform.position = value + (rest - value) * f;
			break;
		case "shake":
			transform.position = rest + shake;
			break;
		case "turn":
			transform.eulerAngles = rest + shake;
			break;
		}
		if(f >= 1)
			Destroy(this);
	}
}
