// Stand-in for the Unity player, in text mode: loads the levels, runs their scripts' Start,
// FixedUpdate and Update each frame, and turns typed commands into taps and the Escape key.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class player
{
	public static Func<GameObject[]>[] levels;
	public static List<GameObject> objects = new List<GameObject>();
	public static int level;
	public static int next_level;
	public static bool escape;
	public static bool quit;
	static HashSet<Component> started = new HashSet<Component>();
	
	/// <summary>
	/// Starts on level 0, then runs one command a line until the input ends or the game quits.
	/// </summary>
	public static void run(Func<GameObject[]>[] all_levels, TextReader input)
	{
		levels = all_levels;
		quit = false;
		next_level = 0;
		frame();
		string line;
		while (!quit && (line = input.ReadLine()) != null)
		{
			command(line);
		}
	}
	
	/// <summary>
	/// tap X Y, esc, step [N] or look; after esc's frame one more runs, so that the level it asks
	/// for is loaded.
	/// </summary>
	public static void command(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "tap" && words.Length == 3)
		{
			float x = float.Parse(words[1], CultureInfo.InvariantCulture);
			float y = float.Parse(words[2], CultureInfo.InvariantCulture);
			GameObject touched = objects.Find(delegate(GameObject o)
			{
				return Math.Abs(o.transform.position.x - x) <= 0.5f && Math.Abs(o.transform.position.y - y) <= 0.5f;
			});
			if (touched != null)
			{
				send(touched, "OnMouseDown");
			}
			frame();
		}
		if (words[0] == "esc")
		{
			escape = true;
			frame();
			escape = false;
			frame();
		}
		if (words[0] == "step")
		{
			int frames = words.Length > 1 ? int.Parse(words[1]) : 1;
			for (int i = 0; i < frames && !quit; i++)
			{
				frame();
			}
		}
		if (words[0] == "look")
		{
			foreach (GameObject o in objects)
			{
				SpriteRenderer renderer = (SpriteRenderer) o.GetComponent(typeof(SpriteRenderer));
				TextMesh label = (TextMesh) o.GetComponent(typeof(TextMesh));
				Console.WriteLine(o.name + " (" + o.transform.position.x + ", " + o.transform.position.y + ")" + (renderer != null && renderer.sprite != null ? " " + renderer.sprite.texture.name : "") + (label != null ? " " + label.text : ""));
			}
		}
	}
	
	/// <summary>
	/// Loads the level that was asked for, then Start on what has not started, FixedUpdate and
	/// Update; an object created during the frame starts before its first FixedUpdate or Update.
	/// </summary>
	static void frame()
	{
		if (next_level >= 0)
		{
			level = next_level;
			next_level = -1;
			objects = new List<GameObject>(levels[level]());
			started.Clear();
		}
		foreach (string message in new string[] { "Start", "FixedUpdate", "Update" })
		{
			for (int i = 0; i < objects.Count; i++)
			{
				send(objects[i], message);
			}
		}
	}
	
	static void send(GameObject target, string message)
	{
		foreach (Component component in target.components.ToArray())
		{
			if (started.Add(component))
			{
				call(component, "Start");
			}
			if (message != "Start")
			{
				call(component, message);
			}
		}
	}
	
	static void call(Component component, string message)
	{
		System.Reflection.MethodInfo method = component.GetType().GetMethod(message, Type.EmptyTypes);
		if (method != null)
		{
			method.Invoke(component, null);
		}
	}
}
