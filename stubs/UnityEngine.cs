// Stand-in for the Unity engine, which cannot be had here: only the members that the game's scripts
// call, run by the text-mode player in stubs/player.cs.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		
		/// <summary>
		/// Copies a prefab with its components as they stand and puts the copy in the running level.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = (GameObject) original.MemberwiseClone();
			copy.components = ((GameObject) original).components.ConvertAll(delegate(Component component)
			{
				Component copied = (Component) component.MemberwiseClone();
				copied.gameObject = copy;
				return copied;
			});
			copy.transform = (Transform) copy.GetComponent(typeof(Transform));
			copy.transform.position = position;
			player.objects.Add(copy);
			return copy;
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		
		public Transform transform
		{
			get { return gameObject.transform; }
		}
	}
	
	public class MonoBehaviour : Component
	{
	}
	
	public class Transform : Component
	{
		public Vector3 position;
	}
	
	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}
	
	public class TextMesh : Component
	{
		public string text;
	}
	
	public class GameObject : Object
	{
		public List<Component> components = new List<Component>();
		public Transform transform;
		
		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform) AddComponent(typeof(Transform));
		}
		
		public Component AddComponent(Type type)
		{
			Component component = (Component) Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
		
		public Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}
	}
	
	public class Texture2D : Object
	{
	}
	
	public class Sprite : Object
	{
		public Texture2D texture;
		
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			Sprite sprite = new Sprite();
			sprite.texture = texture;
			return sprite;
		}
	}
	
	public struct Rect
	{
		public float x, y, width, height;
		
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
	
	public struct Vector2
	{
		public float x, y;
		
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}
	
	public struct Vector3
	{
		public float x, y, z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}
	
	public struct Quaternion
	{
		public static Quaternion identity;
	}
	
	public static class Resources
	{
		/// <summary>
		/// Loads an asset from the Resources folder beside the program; null where there is none.
		/// </summary>
		public static Object Load(string path)
		{
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png")))
			{
				return null;
			}
			Texture2D texture = new Texture2D();
			texture.name = path;
			return texture;
		}
	}
	
	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}
	
	public static class Random
	{
		static System.Random random = new System.Random();
		
		/// <summary>
		/// A whole number from min up to max, max excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}
	
	public enum KeyCode
	{
		Escape
	}
	
	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return key == KeyCode.Escape && player.escape;
		}
	}
	
	public static class Application
	{
		public static int loadedLevel
		{
			get { return player.level; }
		}
		
		/// <summary>
		/// The level changes at the next frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			player.next_level = index;
		}
		
		public static void Quit()
		{
			player.quit = true;
		}
		
		/// <summary>
		/// No browser or phone here: the URL is printed on its own line.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}
}
