/*
 * Drives scenes through Run's text commands, then checks printed lines and scene objects against
 * the game's rules. Some tests set static game fields, such as LoadingScene.SceneNumber or
 * GameManager.Instance counters, before running, so results depend on that state being set first.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The game's own rules that its parts rest on, grouped by part.</summary>
public class RuleTests : Play
{
	[Theory]
	[InlineData(2, null, "Scene: Scene2")]
	[InlineData(11, "Ad: Unity ad", "Scene: Scene11")]
	[InlineData(13, null, null)]
	public void Loading_screen_shows_an_ad_only_for_its_numbers_and_loads_only_0_to_12(int number, string ad, string load)
	{
		LoadingScene.SceneNumber = number;
		string output = Run("load LoadingScene", "wait 6");
		// Both ad kinds are counted together, so exactly one ad line is expected when an ad is
		// given and none otherwise; number 2, for example, must print no ad.
		Assert.Equal(ad == null ? 0 : 1, Count(output, "Ad: interstitial") + Count(output, "Ad: Unity ad"));
		if (ad != null) Assert.Contains(ad, output);
		if (load != null) Assert.Contains(load, output);
		else
		{
			// For 13, only a single Scene: line may appear, and the percentage text must still
			// read 100.
			Assert.Equal(1, output.Split('\n').Count(l => l.StartsWith("Scene: ")));
			Assert.Equal("100", Obj("percentageText").GetComponent<Text>().text);
		}
	}

	[Fact]
	public void Exit_buttons_with_another_number_change_nothing()
	{
		Run("load Main", "wait 0.1", "key Escape");
		// Number 5 must print nothing, leaving the exit panel open and play disabled as Escape
		// left them.
		Assert.Equal("", Run("click exit_btns 5"));
		Assert.True(Obj("exit").activeSelf);
		Assert.False(Obj("play").GetComponent<Button>().enabled);
		Assert.False(PlayerLoop.QuitRequested);
	}

	[Fact]
	public void Only_a_piece_tagged_Rubber_is_pressed()
	{
		Run("load Scene1", "wait 0.1");
		// The collider is enabled by hand so the drag reaches r2; r2 stays Untagged, so no sound,
		// sparkle or count follows.
		Obj("r2").GetComponent<Collider>().enabled = true;
		Run("drag r2 1 1");
		Assert.False(Sounding("click") || Sparkling("Hit3"));
		Run("touch stoper r2", "wait 5");
		Assert.Equal(0, Pos("r2").y);
		Assert.Equal("Untagged", Obj("r2").tag);
		Assert.Equal(0, GameManager.Instance.countRubber);
		Assert.True(Shown("hand1"));
	}

	[Fact]
	public void The_eighth_press_hides_the_hand_and_arms_Off11()
	{
		Run("load Scene1", "wait 0.1");
		// Seven presses are preset, so the touch below makes the eighth.
		GameManager.Instance.countRubber = 7;
		Run("touch stoper r1", "wait 4.6");
		Assert.Equal(8, GameManager.Instance.countRubber);
		Assert.False(Shown("hand1"));
		Assert.True(Armed("Off11"));
	}

	[Fact]
	public void The_line_stops_only_for_the_bag()
	{
		Run("load Scene2", "wait 0.1", "touch stoper11 line", "wait 0.5");
		Assert.False(Shown("hand11") || Armed("leverOn"));
	}

	[Fact]
	public void A_shape_below_full_alpha_arms_nothing_and_its_completion_runs_once()
	{
		// Twelve touches leave alpha at 0.96, just below full, so nothing is armed yet.
		Run(Repeat("touch brush1 shape1b", 12).Prepend("wait 0.1").Prepend("load Scene5").Append("wait 1.5").ToArray());
		Assert.Equal(0.96f, Tint("shape1b").a, 3);
		Assert.True(Shown("indicator11"));
		Assert.False(Armed("shape2b") || Armed("Off11") || Shown("indicator22"));

		Run("touch brush1 shape1b", "wait 1.5");
		Assert.True(Armed("shape2b") && Armed("Off11"));
		// Off11 is disabled and the brush moved to the origin, so a second completion would re-arm
		// Off11 or move the brush.
		Obj("Off11").GetComponent<Collider>().enabled = false;
		Obj("brush1").transform.position = new Vector3(0, 0, 0);
		Run("touch brush1 shape1b", "wait 1.5");
		Assert.False(Armed("Off11"));
		Assert.Equal(new Vector3(0, 0, 0), Pos("brush1"));
	}

	[Fact]
	public void Scene5_with_wall1_outside_1_to_5_raises_no_stand()
	{
		// Six lies outside 1 to 5, so all five stands must stay at y 0.
		GameManager.Instance.wall1 = 6;
		Run("load Scene5", "wait 6");
		Assert.All(new[] { "standBlue", "standRed", "standCgreen", "standGreen", "standBrown" }, s => Assert.Equal(0, Pos(s).y));
	}
}
