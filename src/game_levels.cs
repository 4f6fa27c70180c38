using System;
using UnityEngine;

/// <summary>
/// The scenes are not written: this class creates the three levels from the game's scripts and runs
/// them in the player, on standard input.
/// </summary>
public class game_levels
{
	public static Func<GameObject[]>[] levels = new Func<GameObject[]>[] { menu, game, tutorial };
	
	public static GameObject[] menu()
	{
		return new GameObject[] { make("bear", 0, 0, typeof(SpriteRenderer), typeof(menu_bear)), make("button_q", 0, -2, typeof(menu_button)), make("button_fb", -1, -3, typeof(menu_button)), make("button_wtsapp", 1, -3, typeof(menu_button)) };
	}
	
	/// <summary>
	/// The bear stands on the grid's skipped centre cell; its seal prefab is in no level.
	/// </summary>
	public static GameObject[] game()
	{
		GameObject bear = make("bear", 0, 0, typeof(SpriteRenderer), typeof(game_bear));
		((game_bear) bear.GetComponent(typeof(game_bear))).seal_obj = make("seal", 0, 0, typeof(SpriteRenderer), typeof(game_seal));
		return new GameObject[] { bear, make("display_hp", -2, 5, typeof(TextMesh), typeof(game_display)), make("display_seal", 0, 5, typeof(TextMesh), typeof(game_display)), make("display_round", 2, 5, typeof(TextMesh), typeof(game_display)) };
	}
	
	public static GameObject[] tutorial()
	{
		return new GameObject[] { make("tut", 0, 0, typeof(SpriteRenderer), typeof(button_tut)) };
	}
	
	static GameObject make(string name, float x, float y, params Type[] types)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		foreach (Type type in types)
		{
			made.AddComponent(type);
		}
		return made;
	}
	
	public static void Main()
	{
		player.run(levels, Console.In);
	}
}
