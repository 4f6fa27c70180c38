using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game's levels through the player as a user would; one class, since the game's state
/// is static.
/// </summary>
public class game_tests
{
	public game_tests()
	{
		player.run(game_levels.levels, new StringReader(""));
	}
	
	static GameObject at(float x, float y)
	{
		return player.objects.Find(delegate(GameObject o)
		{
			return o.transform.position.x == x && o.transform.position.y == y;
		});
	}
	
	static string sprite(float x, float y)
	{
		return ((SpriteRenderer) at(x, y).GetComponent(typeof(SpriteRenderer))).sprite.texture.name;
	}
	
	[Fact]
	public void tapping_the_bear_starts_the_game()
	{
		player.command("tap 0 0");
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("HP: 100", ((TextMesh) at(-2, 5).GetComponent(typeof(TextMesh))).text);
		Assert.Equal(": 0", ((TextMesh) at(0, 5).GetComponent(typeof(TextMesh))).text);
		Assert.Equal("Day(s): 0", ((TextMesh) at(2, 5).GetComponent(typeof(TextMesh))).text);
		Assert.Equal("bear", at(0, 0).name);
		System.Collections.Generic.HashSet<int> ids = new System.Collections.Generic.HashSet<int>();
		foreach (GameObject o in player.objects)
		{
			game_seal seal = (game_seal) o.GetComponent(typeof(game_seal));
			if (seal != null)
			{
				Assert.InRange(o.transform.position.x, -2, 2);
				Assert.InRange(o.transform.position.y, -4, 4);
				ids.Add(5 * (seal.id_y - 1) + seal.id_x);
			}
		}
		Assert.Equal(44, ids.Count);
		Assert.DoesNotContain(23, ids);
		Assert.Equal("seal_none", sprite(1, 1));
	}
}
