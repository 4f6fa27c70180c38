/*
 * Drives the levels through player.command, the same path typed lines take, and reads objects back
 * by position, since the game's state is static and shared. The constructor re-enters the menu
 * before each test; board and tap_seals set up the seal holes through game_class.seal_bool and the
 * step and tap commands; printed catches what a command writes to the console, such as the URLs
 * that OpenURL prints.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the game's levels through the player as a user would; one class, since the game's state
/// is static. Each test starts from the menu.
/// </summary>
public class game_tests
{
	public game_tests()
	{
		// With empty input, run resets quit, loads level 0 in its first frame and returns at once.
		// This undoes an earlier test's esc that ended the player.
		player.run(game_levels.levels, new StringReader(""));
	}
	
	static GameObject at(float x, float y)
	{
		return player.objects.Find(delegate(GameObject o)
		{
			// Exact float equality holds because positions come from whole numbers. When several
			// objects share a position, the first one in player.objects wins, as with the bear at
			// (0, 0).
			return o.transform.position.x == x && o.transform.position.y == y;
		});
	}
	
	static string sprite(float x, float y)
	{
		// Where nothing stands at the position, at gives null and this line throws, which fails
		// the test.
		return ((SpriteRenderer) at(x, y).GetComponent(typeof(SpriteRenderer))).sprite.texture.name;
	}
	
	static string text(float x, float y)
	{
		return ((TextMesh) at(x, y).GetComponent(typeof(TextMesh))).text;
	}
	
	/// <summary>
	/// A known board: only the holes at the given x, y pairs have seals.
	/// </summary>
	static void board(params int[] holes)
	{
		Array.Clear(game_class.seal_bool);
		player.command("step");
		for (int i = 0; i < holes.Length; i += 2)
		{
			// A hole's x, y becomes a flat index. For hole (1, 1) that is 5 * (1 + 4) + 1 + 3 =
			// 29, and for (-2, 4) it is 5 * 8 + 1 = 41.
			game_class.seal_bool[5 * (holes[i + 1] + 4) + holes[i] + 3] = true;
		}
		player.command("step");
	}
	
	/// <summary>
	/// Runs the 100 steps in which the given holes' seals show, tapping each hole while its seal
	/// shows.
	/// </summary>
	static void tap_seals(params int[] holes)
	{
		for (int step = 0; step < 100; step++)
		{
			player.command("step");
			for (int i = 0; i < holes.Length; i += 2)
			{
				// A hole is tapped only while its sprite is "seal". A tap at any other time counts
				// as a miss.
				if (sprite(holes[i], holes[i + 1]) == "seal")
				{
					player.command("tap " + holes[i] + " " + holes[i + 1]);
				}
			}
		}
	}
	
	static string printed(string command)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// Console.Out is swapped so that OpenURL's "open" line lands in output. The real writer is
		// put back right after.
		Console.SetOut(output);
		player.command(command);
		Console.SetOut(console);
		return output.ToString();
	}
	
	[Fact]
	public void tapping_the_bear_starts_the_game()
	{
		player.command("tap 0 0");
		Assert.Equal("bear", at(0, 0).name);
		Assert.Equal(new string[] { "HP: 100", ": 0", "Day(s): 0" }, new string[] { text(-2, 5), text(0, 5), text(2, 5) });
		HashSet<int> ids = new HashSet<int>();
		foreach (GameObject o in player.objects)
		{
			game_seal seal = (game_seal) o.GetComponent(typeof(game_seal));
			if (seal != null)
			{
				// The key 5 * (id_y - 1) + id_x is unique per seal, so a repeated id makes ids.Add
				// return false and the assert fails.
				Assert.True(seal.id_x != 0 && seal.id_y != 0 && ids.Add(5 * (seal.id_y - 1) + seal.id_x));
			}
		}
		// With id_x 1 to 5 and id_y 1 to 9 there are 45 keys. The skipped centre cell is key 23
		// (id_y 5, id_x 3), which leaves 44.
		Assert.Equal(44, ids.Count);
		Assert.DoesNotContain(23, ids);
	}
	
	[Fact]
	public void tutorial_shows_its_second_page_then_returns_to_the_menu()
	{
		// The tap's frame runs after OnMouseDown, so the level asked for by LoadLevel is already
		// loaded when the command returns.
		player.command("tap 0 -2");
		Assert.Equal(2, Application.loadedLevel);
		player.command("tap 0 0");
		Assert.Equal("tut_2", sprite(0, 0));
		player.command("tap 0 0");
		Assert.Equal(0, Application.loadedLevel);
	}
	
	[Fact]
	public void share_buttons_open_the_last_games_totals()
	{
		player.command("tap 0 0");
		board(1, 1);
		tap_seals(1, 1);
		for (int day = 1; day <= 6; day++)
		{
			player.command("step 200");
			player.command("tap 0 0");
		}
		Assert.Equal(0, Application.loadedLevel);
		string status = "Sorry. I can only survive for 6 day(s) with 1 seal(s)";
		string feed = printed("tap -1 -3");
		Assert.StartsWith("open https://www.facebook.com/dialog/feed?", feed);
		Assert.Contains("&description=" + status, feed);
		Assert.StartsWith("open whatsapp://send?text=" + status, printed("tap 1 -3"));
	}
	
	[Fact]
	public void escape_returns_to_the_menu_and_there_ends_the_player()
	{
		player.command("tap 0 0");
		// esc runs two frames. The first sees the key down, and the second loads the level the
		// bear asked for.
		player.command("esc");
		Assert.Equal(0, Application.loadedLevel);
		player.command("tap 0 -2");
		player.command("esc");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(player.quit);
		player.command("esc");
		Assert.True(player.quit);
	}
	
	[Fact]
	public void a_seal_feeds_the_bear_once_a_day_and_an_empty_hole_costs_health()
	{
		player.command("tap 0 0");
		board(1, 1, 2, 2);
		player.command("tap 2 2");
		// Tapping (2, 2) before its seal shows counts as a miss, so health goes from 100 to 80.
		Assert.Equal(new string[] { "HP: 80", ": 0", "seal_no" }, new string[] { text(-2, 5), text(0, 5), sprite(2, 2) });
		tap_seals(1, 1);
		Assert.Equal(new string[] { "HP: 90", ": 1" }, new string[] { text(-2, 5), text(0, 5) });
		player.command("tap -1 -1");
		Assert.Equal(new string[] { "HP: 70", ": 1", "seal_no" }, new string[] { text(-2, 5), text(0, 5), sprite(-1, -1) });
	}
	
	[Fact]
	public void a_seal_shows_after_its_delay_then_hides_when_its_count_ends()
	{
		player.command("tap 0 0");
		board(-2, 4);
		int steps = 0;
		while (sprite(-2, 4) == "seal_none" && steps < 100)
		{
			player.command("step");
			steps++;
		}
		// At least 5 steps must pass before the seal shows. The cap of 100 stops the loop if it
		// never does.
		Assert.InRange(steps, 5, 99);
		Assert.Equal("seal", sprite(-2, 4));
		player.command("step 30");
		Assert.Equal("seal", sprite(-2, 4));
		player.command("step");
		Assert.Equal("seal_none", sprite(-2, 4));
	}
	
	[Fact]
	public void the_bear_starts_a_new_day_after_its_cooldown_and_shows_its_health()
	{
		player.command("tap 0 0");
		board();
		player.command("tap 2 4");
		player.command("tap 0 0");
		Assert.Equal(new string[] { "HP: 80", "Day(s): 0" }, new string[] { text(-2, 5), text(2, 5) });
		player.command("step 200");
		player.command("tap 0 0");
		Assert.Equal(new string[] { "HP: 60", "Day(s): 1", "bear_2" }, new string[] { text(-2, 5), text(2, 5), sprite(0, 0) });
		board(2, 4);
		tap_seals(2, 4);
		Assert.Equal(new string[] { "HP: 70", ": 1", "bear_2" }, new string[] { text(-2, 5), text(0, 5), sprite(0, 0) });
		player.command("tap -2 -4");
		Assert.Equal("bear_3", sprite(0, 0));
		board(1, 4, 0, 4, -1, 4);
		tap_seals(1, 4, 0, 4, -1, 4);
		Assert.Equal(new string[] { "HP: 80", "bear" }, new string[] { text(-2, 5), sprite(0, 0) });
	}
	
	[Fact]
	public void losing_all_health_returns_to_the_menu_and_the_next_game_starts_anew()
	{
		player.command("tap 0 0");
		board(1, 1, 2, 1);
		tap_seals(1, 1, 2, 1);
		for (int x = -2; x <= 2; x++)
		{
			player.command("tap " + x + " -4");
		}
		// Two fed seals and five misses make 100 + 2 * 10 - 5 * 20 = 20. So the one more miss at
		// (-2, -3) takes the game back to the menu.
		Assert.Equal(new string[] { "HP: 20", ": 2" }, new string[] { text(-2, 5), text(0, 5) });
		player.command("tap -2 -3");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Contains("for 0 day(s) with 2 seal(s)", printed("tap 1 -3"));
		player.command("tap 0 0");
		Assert.Equal(new string[] { "HP: 100", ": 0", "Day(s): 0" }, new string[] { text(-2, 5), text(0, 5), text(2, 5) });
	}
}
