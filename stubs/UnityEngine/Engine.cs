// A plain stand-in for the Unity engine's player loop: not Unity API, the stand-in's own entry for
// the host part (the example), which starts a scene, makes prefabs and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		static List<Object> dying = new List<Object>();
		internal static int frameCount;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public string name;
			public float wake;
			public int frame;
			public bool done;
		}

		/// <summary>What loading a level does: the objects of the last scene are gone and the clock starts at 0.</summary>
		public static void NewScene()
		{
			foreach(GameObject g in objects)
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			routines.Clear();
			dying.Clear();
			frameCount = 0;
			Input.mouseButtonDown = false;
		}

		/// <summary>An object outside the scene, with no calls, that Object.Instantiate copies into it.</summary>
		public static GameObject Prefab(string name)
		{
			return new GameObject(name) { prefab = true };
		}

		/// <summary>The live components of type T in the scene, on active objects.</summary>
		public static List<T> All<T>() where T : Component
		{
			return objects.Where(g => g.inScene && g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToList();
		}

		/// <summary>One frame of 0.02 s: Start, FixedUpdate, physics, Update, coroutines, then the Destroys.</summary>
		public static void Frame()
		{
			frameCount++;
			foreach(MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				b.started = true;
				b.Call("Start");
			}
			foreach(MonoBehaviour b in Behaviours().Where(b => b.started))
				b.Call("FixedUpdate");
			foreach(Rigidbody2D body in All<Rigidbody2D>())
				body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
			foreach(MonoBehaviour b in Behaviours().Where(b => b.started))
				b.Call("Update");
			foreach(Routine r in routines.ToArray())
			{
				if(!r.done && !r.owner.doomed && r.frame < frameCount && Time.time + 0.0001f >= r.wake)
					Step(r);
			}
			foreach(Object o in dying)
			{
				o.destroyed = true;
				if(o is Component c)
					c.gameObject.components.Remove(c);
				else if(o is GameObject g)
				{
					objects.Remove(g);
					g.components.ForEach(part => part.destroyed = true);
					g.transform.parent?.children.Remove(g.transform);
				}
			}
			dying.Clear();
			routines.RemoveAll(r => r.done || r.owner.destroyed);
			Input.mouseButtonDown = false;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return All<MonoBehaviour>().Where(b => b.enabled && !b.doomed).ToList();
		}

		internal static void Run(MonoBehaviour owner, IEnumerator body, string name)
		{
			Routine r = new Routine { owner = owner, body = body, name = name };
			routines.Add(r);
			Step(r);
		}

		/// <summary>WaitForSeconds resumes in the first frame at or after its time, anything else the next frame.</summary>
		static void Step(Routine r)
		{
			if(!r.body.MoveNext())
			{
				r.done = true;
				return;
			}
			WaitForSeconds wait = r.body.Current as WaitForSeconds;
			r.wake = Time.time + (wait == null ? 0 : wait.seconds);
			r.frame = frameCount;
		}

		internal static void Destroy(Object o)
		{
			if(!o || o.doomed)
				return;
			o.doomed = true;
			dying.Add(o);
			GameObject g = o as GameObject;
			if(g != null)
				g.transform.children.ForEach(child => Destroy(child.gameObject));
		}

		/// <summary>
		/// Instantiate: copies the object with its children and components. Public fields are copied, a
		/// reference into the copied hierarchy points at its copy, private fields start at their defaults;
		/// then the copy's behaviours get Awake.
		/// </summary>
		internal static GameObject Copy(GameObject source, Vector3 position)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = Clone(source, map);
			copy.name = source.name + "(Clone)";
			foreach(KeyValuePair<Object, Object> pair in map.Where(p => p.Key is Component))
			{
				foreach(FieldInfo f in pair.Key.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				{
					object value = f.GetValue(pair.Key);
					Object mapped;
					if(value is Object && map.TryGetValue((Object)value, out mapped))
						value = mapped;
					f.SetValue(pair.Value, value);
				}
			}
			copy.transform.position = position;
			foreach(MonoBehaviour b in map.Values.OfType<MonoBehaviour>())
				b.Call("Awake");
			return copy;
		}

		static GameObject Clone(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name) { tag = source.tag, active = source.active };
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach(Component c in source.components.Where(c => !(c is Transform)))
			{
				Component part = (Component)Activator.CreateInstance(c.GetType());
				part.gameObject = copy;
				copy.components.Add(part);
				map[c] = part;
			}
			foreach(Transform child in source.transform.children)
				Clone(child.gameObject, map).transform.parent = copy.transform;
			return copy;
		}
	}
}
