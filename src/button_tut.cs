/*
 * Steps through a two-image tutorial: the first click swaps the sprite to the second image, the
 * next click loads scene 0, and each frame checks Escape.
 */
using System;
using UnityEngine;

[Serializable]
public class button_tut : MonoBehaviour
{
	public int current_tut;
	
	public button_tut()
	{
		current_tut = 1;
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void OnMouseDown()
	{
		if (current_tut == 1)
		{
			current_tut = current_tut + 1;
			((SpriteRenderer) gameObject.GetComponent(typeof(SpriteRenderer))).sprite = Sprite.Create((Texture2D) Resources.Load("tut_2"), new Rect(0, 0, 1080, 1920), new Vector2(0.5f, 0.5f));
			return;
		}
		Application.LoadLevel(0);
	}
	
	public virtual void Update()
	{
		game_class.BackButton();
	}
	
	public virtual void Main()
	{
	}
}
