/*
 * Drives one hole of the grid. On start it derives its column and row from its position. When the
 * shared flag for the hole changes, it schedules a delayed appearance, and FixedUpdate then shows
 * the seal and later hides it. Clicks score on a shown seal or penalise an empty hole.
 */
using System;
using UnityEngine;

[Serializable]
public class game_seal : MonoBehaviour
{
	public int id_x;
	public int id_y;
	public bool show_bool;
	public int show_timer;
	
	public game_seal()
	{
	}
	
	public virtual void Start()
	{
		((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("seal_none"), new Rect(0, 0, 460, 310), new Vector2(0.5f, 0.5f));
		check_id();
	}
	
	public virtual void check_id()
	{
		for (int i = 1; i <= 9; i++)
		{
			// Rows count from the bottom: y −4 gives id_y 1 and y 4 gives id_y 9, and an axis 0.4
			// or more off the grid leaves its id at 0.
			if (Mathf.Abs(transform.position.y - (-5 + i)) < 0.4f)
			{
				id_y = i;
			}
		}
		for (int j = 1; j <= 5; j++)
		{
			if (Mathf.Abs(transform.position.x - (-3 + j)) < 0.4f)
			{
				id_x = j;
			}
		}
	}
	
	public virtual void Update()
	{
		if (show_bool != game_class.seal_bool[5 * (id_y - 1) + id_x] && id_x != 0 && id_y != 0)
		{
			if (game_class.seal_bool[5 * (id_y - 1) + id_x])
			{
				// The countdown is the visible time plus a random 5 to 99 steps. The visible time
				// shrinks as seals and days add up and is set to 8 once it drops below 10. For
				// example, with 0 seals on day 0 and a roll of 40, the countdown is 70: the seal
				// appears at 30 and hides 30 steps later.
				show_timer = 30 - game_class.total_seal - game_class.user_round;
				if (show_timer < 10)
				{
					show_timer = 8;
				}
				show_timer += UnityEngine.Random.Range(5, 100);
			}
			else
			{
				((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("seal_none"), new Rect(0, 0, 460, 310), new Vector2(0.5f, 0.5f));
			}
			show_bool = game_class.seal_bool[5 * (id_y - 1) + id_x];
		}
	}
	
	public virtual void FixedUpdate()
	{
		if (show_timer > 0)
		{
			show_timer--;
			if (show_timer == 30 - game_class.total_seal - game_class.user_round || show_timer == 8)
			{
				if (show_bool)
				{
					((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("seal"), new Rect(0, 0, 460, 310), new Vector2(0.5f, 0.5f));
				}
			}
		}
		else if (show_timer == 0)
		{
			// Setting −1 marks the countdown as done, so the hide runs once rather than on every
			// step.
			show_timer = -1;
			((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("seal_none"), new Rect(0, 0, 460, 310), new Vector2(0.5f, 0.5f));
		}
	}
	
	public virtual void OnMouseDown()
	{
		// Each hole scores or penalises at most once per day, guarded by seal_click_bool. Only a
		// seal that shows scores; a hole that looks empty is a miss.
		bool seal_shown = ((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite.texture.name == "seal";
		if (seal_shown && !game_class.seal_click_bool[5 * (id_y - 1) + id_x])
		{
			show_timer = 30;
			game_class.total_seal++;
			game_class.user_hp += 10;
			game_class.seal_click_bool[5 * (id_y - 1) + id_x] = true;
			((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("seal"), new Rect(0, 0, 460, 310), new Vector2(0.5f, 0.5f));
		}
		else if (!seal_shown && !game_class.seal_click_bool[5 * (id_y - 1) + id_x])
		{
			game_class.user_hp -= 20;
			game_class.CheckHP();
			show_timer = 30;
			game_class.seal_click_bool[5 * (id_y - 1) + id_x] = true;
			((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("seal_no"), new Rect(0, 0, 460, 310), new Vector2(0.5f, 0.5f));
		}
	}
	
	public virtual void Main()
	{
	}
}
