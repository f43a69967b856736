// A plain stand-in for the Unity engine's components and assets (renderers, sprites, physics bodies,
// animator, audio, camera, player prefs): not Unity, only the members that the scripts, the stubs and
// the example call. Nothing is drawn or animated; sounds are printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public int sortingLayerID;
		public int sortingOrder;
		Material instance;

		/// <summary>This renderer's own material.</summary>
		public Material material { get { return instance ?? (instance = new Material()); } }
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	/// <summary>The renderer of a label's text.</summary>
	public class MeshRenderer : Renderer
	{
	}

	/// <summary>A label's text as it reaches the screen.</summary>
	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Texture2D : Object
	{
		public Texture2D(int width, int height)
		{
		}
	}

	public class Sprite : Object
	{
		public Rect rect;
		public Texture2D texture;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}

	/// <summary>Moved by its velocity each frame; no gravity and no collisions.</summary>
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour
	{
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}

	/// <summary>No animation plays.</summary>
	public class Animator : Behaviour
	{
		public void SetTrigger(string name)
		{
		}

		public void SetBool(string name, bool value)
		{
		}
	}

	public class AudioClip : Object
	{
	}

	/// <summary>The speaker's stand-in: it prints the sounds.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play()
		{
			Console.WriteLine("sound: " + clip.name);
		}

		public void Stop()
		{
			Console.WriteLine("sound stopped: " + clip.name);
		}
	}

	/// <summary>An orthographic camera.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		/// <summary>The camera of the object tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Engine.All<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			float unit = 2 * orthographicSize / Screen.height;
			return new Vector3(transform.position.x + (point.x - Screen.width / 2f) * unit, transform.position.y + (point.y - Screen.height / 2f) * unit, point.z);
		}
	}

	/// <summary>Kept in a plain text file in the working folder, so a later run sees what an earlier one saved.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> saved
		{
			get
			{
				if(values == null)
				{
					values = new Dictionary<string, int>();
					if(File.Exists(file))
						foreach(string[] pair in File.ReadAllLines(file).Select(line => line.Split('=')))
							values[pair[0]] = int.Parse(pair[1]);
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			return saved.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
			File.WriteAllLines(file, saved.Select(pair => pair.Key + "=" + pair.Value));
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, int>();
			File.Delete(file);
		}
	}
}
