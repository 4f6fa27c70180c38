/*
 * Runs the day loop of the play scene. game_bear resets HP, day, seal count and click flags, rolls
 * which holes get a seal, and spawns the seal objects. After a 200-step cooldown, a click on it
 * starts a new day: it costs 20 HP and rerolls the holes. game_class holds the static state that
 * every script reads, with per-hole flags indexed 1 to 45 as 5 × (row − 1) + column.
 */
using System;
using UnityEngine;

[Serializable]
public class game_bear : MonoBehaviour
{
	public GameObject seal_obj;
	public int bear_type = 1;
	public int timer = 200;
	
	public game_bear()
	{
		bear_type = 1;
		timer = 200;
	}
	
	public virtual void Start()
	{
		game_class.ResetVar();
		game_class.GenSeal();
		// Spawns 44 seals over x −2..2 and y 4..−4, skipping the centre cell at (0, 0), which is
		// hole 23, the one index GenSeal never sets.
		for (int i = 1; i <= 9; i++)
		{
			for (int j = 1; j <= 5; j++)
			{
				if (i == 5 && j == 3)
				{
					continue;
				}
				Instantiate(seal_obj, new Vector3(-3 + j, 5 - i, 0), Quaternion.identity);
			}
		}
	}
	
	public virtual void Update()
	{
		// bear_type caches the sprite that is showing, so a texture loads only when HP crosses a
		// band: above 70, 51 to 70, or 50 and below.
		if (game_class.user_hp > 70 && bear_type != 1)
		{
			bear_type = 1;
			((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("bear"), new Rect(0, 0, 870, 640), new Vector2(0.5f, 0.5f));
		}
		if (game_class.user_hp > 50 && game_class.user_hp <= 70 && bear_type != 2)
		{
			bear_type = 2;
			((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("bear_2"), new Rect(0, 0, 870, 640), new Vector2(0.5f, 0.5f));
		}
		if (game_class.user_hp <= 50 && bear_type != 3)
		{
			bear_type = 3;
			((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("bear_3"), new Rect(0, 0, 870, 640), new Vector2(0.5f, 0.5f));
		}
		game_class.BackButton();
	}
	
	public virtual void FixedUpdate()
	{
		if (timer > 0)
		{
			timer--;
		}
	}
	
	public virtual void OnMouseDown()
	{
		if (timer == 0)
		{
			timer = 200;
			game_class.GenSeal();
			game_class.user_hp -= 20;
			game_class.user_round++;
			game_class.CheckHP();
			for (int i = 0; i < game_class.seal_click_bool.Length; i++)
			{
				game_class.seal_click_bool[i] = false;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}

public static class game_class
{
	[NonSerialized] public static int total_seal;
	[NonSerialized] public static int user_round;
	[NonSerialized] public static bool[] seal_bool = new bool[120];
	[NonSerialized] public static bool[] seal_click_bool = new bool[120];
	[NonSerialized] public static int user_hp = 100;
	
	public static void ResetVar()
	{
		for (int i = 0; i < seal_click_bool.Length; i++)
		{
			seal_click_bool[i] = false;
		}
		user_hp = 100;
		user_round = 0;
		total_seal = 0;
	}
	
	public static void BackButton()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (Application.loadedLevel != 0)
			{
				Application.LoadLevel(0);
				return;
			}
			Application.Quit();
		}
	}
	
	public static void GenSeal()
	{
		// Range's upper bound is exclusive, so each hole's odds are 1 in x − 1: at the start x is
		// 3, giving one in two.
		int x = 3 + total_seal + user_round / 3;
		for (int i = 1; i <= 45; i++)
		{
			if (i != 23)
			{
				if (UnityEngine.Random.Range(1, x) == 1)
				{
					seal_bool[i] = true;
					continue;
				}
				seal_bool[i] = false;
				continue;
			}
		}
	}
	
	public static void CheckHP()
	{
		if (user_hp <= 0)
		{
			Application.LoadLevel(0);
		}
	}
	
	public static void Main()
	{
	}
}
