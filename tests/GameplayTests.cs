/*
 * Plays the game through the host's commands and then checks objects, shared state and printed
 * lines. Each test begins with a load command, which rebuilds the scene and clears quit and keys,
 * then waits whole frames, at 30 a second, for coroutines and tweens to play out. Static state
 * such as GameManager.Instance and LoadingScene.SceneNumber outlives loads, so a test sets what it
 * depends on before its load command. Run returns the printed text, which the tests search for ad,
 * URL and scene lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>One test for each part of the game, played from the start's scenes and commands.</summary>
public class GameplayTests : Play
{
	[Fact]
	public void Menu_animates_opens_the_store_and_plays_into_scene_one()
	{
		// wait 1.2 gives the menu's animations 36 frames before any positions are read.
		Run("load Main", "wait 1.2");
		Assert.Equal(-1.05f, Pos("play").y, 3);
		Assert.InRange(Pos("b1").y, 0.5f, 0.7f);
		Assert.InRange(Obj("hart-balloon").transform.localScale.x, 0.6f, 0.99f);
		Assert.NotEqual(0, Obj("b2-1").transform.eulerAngles.z);
		Assert.False(Shown("close_eyes"));
		// Each method is called by name through the first script that has it, and each page must
		// open exactly once.
		string pages = Run("click rateUs", "click moreFun");
		Assert.Equal(1, Count(pages, "Open URL: https://play.google.com/store/apps/details?id=com.example.balloonfactory"));
		Assert.Equal(1, Count(pages, "Open URL: https://play.google.com/store/apps/developer?id=DORTAZO"));

		Run("click btnPlayF");
		Assert.True(Sparkling("Gud") && Sounding("click"));
		// The load stays pending until the end of a frame, so the scene line appears during the
		// next wait, which is 3 frames.
		Assert.Contains("Scene: LoadingScene", Run("wait 0.1"));
		Assert.Equal(1, LoadingScene.SceneNumber);
	}

	[Fact]
	public void Back_key_opens_the_exit_dialog_and_its_buttons_act()
	{
		// exit starts inactive because of its i flag; the Escape press opens it, and the test
		// expects the menu buttons to be off while it shows.
		Run("load Main", "wait 0.1", "key Escape");
		Assert.True(Obj("exit").activeSelf);
		Assert.All(new[] { "play", "rateUs1", "moreFun" }, b => Assert.False(Obj(b).GetComponent<Button>().enabled));

		// The number picks the exit button through the int that click passes along.
		Run("click exit_btns 3");
		Assert.False(Obj("exit").activeSelf);
		Assert.All(new[] { "play", "rateUs1", "moreFun" }, b => Assert.True(Obj(b).GetComponent<Button>().enabled));
		Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.calneren.weddingtailorfashion", Run("click exit_btns 1"));
		Assert.Contains("Open URL: https://play.google.com/store/apps/developer?id=DORTAZO", Run("click exit_btns 4"));
		// Execute returns false once Application.Quit has set QuitRequested; the next test's load
		// clears the flag.
		Assert.False(Program.Execute("click exit_btns 2"));
	}

	[Fact]
	public void Music_outlives_scene_loads()
	{
		Run("load Main", "wait 0.1");
		GameObject music = Obj("bgSound");
		// Called directly, the load waits for a frame and is applied in the first frame of wait
		// 0.1; Escape in Scene3 then goes back to Scene2, which is a second load.
		SceneManager.LoadScene("Scene3");
		Run("wait 0.1", "key Escape", "wait 0.1");
		Assert.Contains(music, PlayerLoop.Objects);
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		SceneManager.LoadScene("Main");
		Run("wait 0.1");
		// Main's scene list makes another bgSound on every load, so Single requires that only the
		// kept one is left once the scripts have run.
		Assert.Same(music, Assert.Single(PlayerLoop.Objects, o => o.name == "bgSound"));
	}

	[Fact]
	public void Loading_screen_fills_shows_one_interstitial_then_loads_the_scene()
	{
		// Set before the load so the loading scene targets Scene3. wait 3 is 90 frames and the
		// next wait adds 66, 5.2 seconds in all, by which time the ad has shown once and Scene3 is
		// loaded.
		LoadingScene.SceneNumber = 3;
		string output = Run("load LoadingScene", "wait 3");
		Assert.Equal("60", Obj("percentageText").GetComponent<Text>().text);
		output += Run("wait 2.2");
		Assert.Equal(1, Count(output, "Ad: interstitial"));
		Assert.Contains("Scene: Scene3", output);
	}

	[Fact]
	public void Scene1_presses_a_rubber_piece_and_arms_the_next()
	{
		// Only r1 starts with its collider on, since all the other pieces carry the c flag, so it
		// is the only piece drag and touch can reach; its R flag tags it Rubber.
		Run("load Scene1", "wait 0.1", "drag r1 2 2");
		Assert.Equal(0, Pos("r1").x);
		Assert.True(Sounding("click") && Sparkling("Hit3"));

		// stoper is touched by r1's collider, and 4.5 seconds gives the press 135 frames to
		// finish.
		Run("touch stoper r1", "wait 4.5");
		Assert.Equal(-1.82f, Pos("r1").y, 3);
		Assert.Equal(-1.52f, Pos("r1").x, 2);
		// The expected tag is the text null, not a null reference.
		Assert.Equal("null", Obj("r1").tag);
		Assert.True(Sparkling("material") && Sparkling("material2") && Shown("hand1"));
		Assert.Equal(1, GameManager.Instance.countRubber);
		Assert.True(Armed("r2"));
		Run("wait 1");
		Assert.Equal("Rubber", Obj("r2").tag);
	}

	[Fact]
	public void Scene2_stops_the_line_when_the_bag_reaches_it()
	{
		// hand11 starts with its renderer off and leverOn with its collider off, by their flags;
		// the bag reaching the stopper is expected to turn both on.
		Run("load Scene2", "wait 0.1", "drag bag1 1 1");
		Assert.Equal(0, Pos("bag1").x);
		Run("touch stoper11 bag1", "wait 0.3");
		Assert.True(Shown("hand11"));
		Assert.True(Armed("leverOn"));
	}

	[Fact]
	public void Scene3_drops_the_banner_and_blinks_On11()
	{
		Run("load Scene3", "wait 1.1");
		// After 33 frames On11's red channel is expected at 0.2, and 6 frames later back at 1.
		Assert.Equal(0.2f, Tint("On11").r);
		Run("wait 0.2");
		Assert.Equal(1f, Tint("On11").r);
		Assert.Equal(0.83f, Pos("banner").y, 3);
	}

	[Fact]
	public void Scene4_picks_the_blue_stand()
	{
		// wall1 is shared across tests, so it is cleared first to see Scene4 set it.
		GameManager.Instance.wall1 = 0;
		Run("load Scene4", "wait 0.1");
		Assert.Equal(1, GameManager.Instance.wall1);
	}

	[Fact]
	public void Scene5_raises_the_stand_that_scene4_picked_then_blinks_On11()
	{
		GameManager.Instance.p3 = false;
		// btn4F sets the next scene to 5 and loads the loading screen, which takes about 5.2
		// seconds, so wait 5.3 reaches Scene5.
		Run("load Scene4", "wait 0.1", "click btn4F", "wait 5.3");
		Assert.True(GameManager.Instance.p3);
		Run("wait 5");
		// Scene4 set wall1 to 1, so the blue stand is expected raised while the red one stays put.
		Assert.Equal(4.91f, Pos("standBlue").y, 3);
		Assert.Equal(0, Pos("standRed").y);
		Assert.Equal(1f, Tint("On11").r);
		Run("wait 0.8");
		Assert.Equal(0.2f, Tint("On11").r);
	}

	[Theory]
	[InlineData("b")]
	[InlineData("cGreen")]
	[InlineData("B")]
	[InlineData("R")]
	[InlineData("G")]
	public void Scene5_brushes_a_set_of_six_shapes(string set)
	{
		Run("load Scene5", "wait 0.1");
		GameObject brush = Obj("brush1");
		// The mouse messages are sent directly with no frame between them, only to check that the
		// rubbing sound starts and stops.
		brush.SendMessage("OnMouseDown");
		brush.SendMessage("OnMouseDrag");
		Assert.True(Sounding("rubing"));
		brush.SendMessage("OnMouseUp");
		Assert.False(Sounding("rubing"));

		// Six gives shape1 of each set its collider and leaves shapes 2 to 6 without, so the set
		// is brushed in order; 13 touches are expected to finish one shape.
		Run(Repeat("touch brush1 shape1" + set, 13).Append("wait 0.3").ToArray());
		Assert.False(Shown("indicator11"));
		Assert.True(Shown("Off11") && Armed("Off11") && Shown("indicator22") && Sparkling("GudGud") && Sounding("ps"));
		Assert.False(Armed("shape2" + set));
		for (int shape = 2; shape <= 6; shape++)
			Run(Repeat("touch brush1 shape" + shape + set, 13).Prepend("wait 1.3").ToArray());
		Run("wait 2.5");
		Assert.Equal(1.04f, Tint("shape6" + set).a, 3);
		Assert.True(Sparkling("stars"));
		Assert.Equal(new Vector3(0.1f, 2f, 0), Pos("brush1"));
		Assert.Equal(0.83f, Pos("Button5").y, 3);
	}

	[Fact]
	public void Scene6_tints_the_pieces_then_slides_the_stand_and_arms_On11()
	{
		// With wall1 at 2, every piece is expected in one colour.
		GameManager.Instance.wall1 = 2;
		Run("load Scene6", "wait 0.2");
		string[] pieces = new[] { "pipeMover" }.Concat(Enumerable.Range(1, 6).SelectMany(n => new[] { $"shape{n}{n}", $"shape{n}", $"shape{n}R" })).ToArray();
		// pipeMover plus three names for each of six numbers makes 19.
		Assert.Equal(19, pieces.Length);
		Assert.All(pieces, p => Assert.Equal((0, 187, 253, 255), Bytes(Tint(p))));
		Assert.False(Armed("On11"));
		Run("wait 8.3");
		Assert.Equal(-7.26f, Pos("standRed").x, 3);
		Assert.True(Armed("On11"));
		Run("wait 0.85");
		Assert.Equal(0.2f, Tint("On11").r);
	}

	[Fact]
	public void Scene7_loops_the_hand()
	{
		Run("load Scene7", "wait 0.1");
		// hand1 keeps looping, so its x is checked only within ranges, 3 frames after the load and
		// then 4 frames later.
		Assert.InRange(Pos("hand1").x, -0.12f, -0.01f);
		Run("wait 0.13");
		Assert.InRange(Pos("hand1").x, -0.11f, -0.07f);
	}

	[Fact]
	public void Scene9_shows_the_lever_while_both_machines_are_used()
	{
		Run("load Scene9", "wait 0.1");
		Assert.True(Armed("leverOff") && Shown("hand1"));
		// The lever is expected to stay while either machine flag is true and to go once both are
		// false; each wait gives Update a chance to see the change.
		GameManager.Instance.m1Used = false;
		Run("wait 0.1");
		Assert.True(Armed("leverOff") && Shown("hand1"));
		GameManager.Instance.m2Used = false;
		Run("wait 0.1");
		Assert.False(Armed("leverOff") || Shown("hand1"));
	}

	[Theory]
	[InlineData("Scene1", "btn1F", 2, "Main")]
	[InlineData("Scene2", "btn2F", 3, "Scene1")]
	[InlineData("Scene3", "btn3F", 4, "Scene2")]
	[InlineData("Scene4", "btn4F", 5, "Scene3")]
	[InlineData("Scene5", "btn5F", 6, "Scene4")]
	[InlineData("Scene6", "btn6F", 7, "Scene5")]
	[InlineData("Scene7", "btn7F", 8, "Scene6")]
	[InlineData("Scene8", "btn8F", 9, "Scene7")]
	[InlineData("Scene9", "btn9F", 10, "Scene8")]
	[InlineData("Scene12", "btn12F", 0, "Scene11")]
	public void Each_scene_goes_on_by_its_button_and_back_by_the_back_key(string scene, string button, int next, string back)
	{
		// The button sets the next scene number, and the back key returns to the scene before;
		// from Scene12 that is Scene11, which builds only a camera.
		Run("load " + scene, "wait 0.1", "click " + button);
		Assert.Equal(next, LoadingScene.SceneNumber);
		Assert.Contains("Scene: LoadingScene", Run("wait 0.1"));
		Assert.Contains("Scene: " + back, Run("load " + scene, "wait 0.1", "key Escape"));
		// Held for 9 frames, the key is down only in the first, so exactly one back load must
		// follow and no exit dialog may open.
		string held = Run("load " + scene, "wait 0.1", "key Escape 0.3", "wait 0.1");
		Assert.Equal(new[] { "Scene: " + scene, "Scene: " + back }, held.Split('\n').Where(l => l.StartsWith("Scene: ")));
		Assert.DoesNotContain(PlayerLoop.Objects, o => o.name == "exit" && o.activeSelf);
	}

	[Fact]
	public void Scene12_resets_its_flags_animates_and_leaves_for_the_menu()
	{
		// Both values are set to something else first so that the scene's reset shows.
		GameManager.Instance.p5 = false;
		GameManager.Instance.ballonCount = 3;
		Run("load Scene12", "wait 0.3");
		Assert.True(GameManager.Instance.p5);
		Assert.Equal(0, GameManager.Instance.ballonCount);
		Assert.True(Pos("bb1").y > 0);
		Assert.False(Shown("close_eyes") || Shown("close_eyes1"));
		// 5.5 seconds is 165 frames, long enough for the scene to hide its banner and load the
		// menu.
		string output = Run("click btn12F", "wait 5.5");
		Assert.Contains("Ad: banner hidden", output);
		Assert.Contains("Scene: Main", output);
	}

	[Fact]
	public void Scene12_fills_the_balloons_in_turn()
	{
		// b22, b33 and b44 start with their colliders off by their c flag; filling b1 is expected
		// to arm b22, and filling b3 to arm b33 and b44.
		Run("load Scene12", "wait 0.1", "drag b1 0 0");
		Assert.True(Sounding("click") && Sounding("airFill"));
		Assert.False(Shown("hand3"));
		Assert.False(Armed("b22"));
		Run("wait 0.8");
		Assert.Equal(0.5f, Obj("b1").transform.localScale.x);
		Assert.True(Pos("b1").x > 0 && Pos("b1").y > 0);
		Assert.True(Shown("hand1") && Armed("b22"));
		Assert.False(Sounding("airFill"));
		// Five words ending in three numbers make this a timed drag, held at (0, 0) for 30 frames.
		Run("drag b2 0 0 1", "wait 0.1");
		Assert.True(Pos("b2").y > 1.5f);
		Run("drag b3 0 0", "wait 0.8");
		Assert.True(Armed("b33") && Armed("b44"));
		Run("drag b4 0 0", "wait 2");
		Assert.Equal(0.83f, Pos("Button12").y, 3);
	}

	[Fact]
	public void Scene12_lands_a_balloon_once()
	{
		Run("load Scene12", "wait 0.1");
		// hand1 starts with its renderer off; it is turned on here to see the drag of b11 hide it.
		Obj("hand1").GetComponent<SpriteRenderer>().enabled = true;
		Run("drag b11 0 0");
		Assert.False(Shown("hand1"));
		// touch needs b11's collider on. The second touch finds it off and prints the not-found
		// line instead, so no second collision is logged.
		Assert.Contains("collision Ballon", Run("touch collider b11", "wait 1.3"));
		Assert.False(Armed("b11"));
		Assert.Equal(new Vector3(-0.21f, -1.006f, 0), Pos("b11"));
		Assert.True(Sounding("click5"));
		Assert.False(Shown("hand2") || Armed("wall"));
		Run("wait 1");
		Assert.True(Shown("hand2") && Armed("wall"));
		Assert.DoesNotContain("collision Ballon", Run("touch collider b11", "wait 0.2"));
	}

	[Fact]
	public void Each_scene_shows_its_banner_at_its_position()
	{
		// Scene4 and Scene5 print the number 4, a position outside the enum's three names. Scene9
		// prints no banner line, so its banner is null and its row ends in a space.
		string[] expected = { "Scene1 BottomLeft", "Scene2 BottomCenter", "Scene3 BottomCenter", "Scene4 4", "Scene5 4", "Scene6 BottomCenter",
			"Scene7 BottomCenter", "Scene8 TopCenter", "Scene9 ", "Scene12 BottomCenter" };
		foreach (string row in expected)
		{
			string scene = row.Split(' ')[0];
			// Substring(14) skips "Ad: banner at ".
			string banner = Run("load " + scene, "wait 0.1").Split('\n').FirstOrDefault(l => l.StartsWith("Ad: banner at "))?.Substring(14).TrimEnd();
			Assert.Equal(row, scene + " " + banner);
		}
	}
}
