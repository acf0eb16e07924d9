// Stand-in for the Unity engine, which can't run here: the members that src/ calls and the host's part sets or reads.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform();
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject (string name)
		{
			this.name = name;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return (T) gameObject.components.Find(component => component is T);
		}
	}

	public class MonoBehaviour : Component
	{
	}

	// There is no clip data here, so every clip lasts one second of Time.time.
	public class Animation : Component
	{
		public string clip;
		float started;

		public void Play (string name)
		{
			clip = name;
			started = Time.time;
		}

		public bool IsPlaying (string name)
		{
			return clip == name && Time.time < started + 1;
		}
	}

	public class Animator : Component
	{
		public float speed;
	}

	public class AudioClip : Object
	{
	}

	// There is no sound device: a played clip is kept in a list that the host reads.
	public static class AudioSource
	{
		public static List<AudioClip> played = new List<AudioClip>();

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			played.Add(clip);
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Material
	{
		public Texture mainTexture;
		public Dictionary<string, Vector2> textureOffsets = new Dictionary<string, Vector2>();

		public void SetTextureOffset (string name, Vector2 offset)
		{
			textureOffsets[name] = offset;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class MovieTexture : Texture
	{
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}
	}

	public static class Input
	{
		public static HashSet<string> keysDown = new HashSet<string>();

		/// <summary>
		/// Unlike Unity, where a key counts as down only in the frame it was pressed and an unknown
		/// key name throws, this gives true for any name while it stays in keysDown.
		/// </summary>
		public static bool GetKeyDown (string name)
		{
			return keysDown.Contains(name);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Unity's Time.time is read-only and advances by itself; here it is a plain field that
		/// only the host and tests move.
		/// </summary>
		public static float time;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range (int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Resources
	{
		/// <summary>
		/// This returns one empty object per file in a Resources folder beside the program and
		/// throws if that folder is missing, whereas Unity loads project assets and gives an empty
		/// array.
		/// </summary>
		public static Object[] LoadAll (string path, Type type)
		{
			string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path));
			Object[] objects = new Object[files.Length];
			for (int i = 0; i < files.Length; i++)
			{
				objects[i] = (Object) Activator.CreateInstance(type);
				objects[i].name = Path.GetFileNameWithoutExtension(files[i]);
			}
			return objects;
		}
	}
}
