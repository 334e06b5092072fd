/*
 * Plays the game through Program's command interpreter and checks what the scripts leave behind:
 * active objects, texts, slider and button state, time scale, volume, saved prefs and the lines
 * written out. xUnit makes a new instance for each test, and its constructor resets the shared
 * static state, sends the console into a buffer and loads the main menu, so each test starts from
 * the same scene. Most steps go through Program.command and so end with one 0.02 s frame; a few
 * call a script directly so state can be checked before that frame. Tests run one at a time
 * because they share the engine's static lists and the console.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The game's jobs, played through the scenes that example/ makes, one frame after each command
/// as a player types them.
/// </summary>
public class jobs
{
	readonly StringWriter output = new StringWriter ();

	public jobs ()
	{
		// PlayerPrefs, time scale and volume are static and outlive both scene loads and tests, so
		// each is set back here; Engine.load, called by start, replaces the scene's objects.
		PlayerPrefs.saved.Clear ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		// Every Console line, ad requests and OpenURL included, now goes to output for said to
		// search.
		Console.SetOut (output);
		Program.start ();
	}

	static void run (params string[] commands)
	{
		foreach (string command in commands)
			Program.command (command);
	}

	/// <summary>
	/// Main menu to level selection, then the chosen level; the click's closing frame performs the
	/// load, so the level scene is up on return.
	/// </summary>
	static void level (int n)
	{
		run ("click onplay", "click ButtonClick " + n);
	}

	static GameObject find (string name)
	{
		return GameObject.Find (name);
	}

	static bool shown (string name)
	{
		return find (name) != null;
	}

	static bool interactable (int level)
	{
		return find ("level" + level).GetComponent<Button> ().interactable;
	}

	/// <summary>
	/// Counts every object in the scene list, inactive ones too; spawner prefabs are not in it, so
	/// only their copies count.
	/// </summary>
	static int tagged (string tag)
	{
		return Engine.objects.Count (o => o.tag == tag);
	}

	bool said (string line)
	{
		return output.ToString ().Split ('\n').Contains (line);
	}

	[Fact]
	public void main_menu_hides_the_quit_panel_and_asks_for_its_ads_unless_removed ()
	{
		Assert.False (shown ("levelquitpanel"));
		Assert.True (said ("ad ShowBannerAtTopleft"));

		output.GetStringBuilder ().Clear ();
		PlayerPrefs.SetInt ("Removeads", 1);
		Program.start ();
		run ("click onplay");
		Assert.DoesNotContain ("ad ", output.ToString ());
	}

	[Fact]
	public void play_opens_the_level_selection ()
	{
		run ("click onplay");
		Assert.True (said ("ad playbuttonadd"));
		Assert.True (shown ("levelselection"));
	}

	[Fact]
	public void store_buttons_open_their_pages ()
	{
		run ("click onarcherygif", "click onrateus");
		Assert.True (said ("OpenURL https://play.google.com/store/apps/details?id=com.example.archerygame"));
		Assert.True (said ("OpenURL https://play.google.com/store/apps/details?id=com.example.fruitshooter"));
	}

	[Fact]
	public void quit_panel_opens_closes_and_quits ()
	{
		run ("click onquitpressnew");
		Assert.True (shown ("levelquitpanel"));
		Assert.True (said ("ad BackPressads"));
		// Zeroed by hand so that closing the panel is seen to put both back to 1.
		Time.timeScale = 0;
		AudioListener.volume = 0;
		run ("click onnoquit");
		Assert.False (shown ("levelquitpanel"));
		Assert.Equal ((1f, 1f), (AudioListener.volume, Time.timeScale));

		// Escape toggles the panel: the first press opens it and silences, the second closes it
		// and restores the volume.
		run ("key Escape");
		Assert.True (shown ("levelquitpanel"));
		Assert.Equal (0, AudioListener.volume);
		run ("key Escape");
		Assert.False (shown ("levelquitpanel"));
		Assert.Equal (1, AudioListener.volume);

		run ("click onyesquit");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void level_selection_opens_the_unlocked_levels_and_the_next ()
	{
		// Unlocked 2 opens levels 1 to 3, one past the count, and leaves the rest locked.
		PlayerPrefs.SetInt ("Unlocked", 2);
		run ("click onplay");
		Assert.False (shown ("loadingscreen"));
		Assert.Equal (new[] { true, true, true, false, false }, Enumerable.Range (1, 5).Select (interactable));
		Assert.False (interactable (20));
	}

	[Fact]
	public void after_the_last_level_every_button_opens_and_the_screen_still_works ()
	{
		PlayerPrefs.SetInt ("Unlocked", 20);
		run ("click onplay");
		// With Unlocked 20 a script on the selection screen writes out an
		// ArgumentOutOfRangeException, yet all twenty buttons open and level 20 still loads.
		Assert.Contains ("ArgumentOutOfRangeException", output.ToString ());
		Assert.All (Enumerable.Range (1, 20), n => Assert.True (interactable (n)));
		run ("click ButtonClick 20");
		Assert.True (shown ("levelstwentyteenobjects"));
	}

	[Fact]
	public void choosing_a_level_shows_the_loading_screen_and_loads_it ()
	{
		run ("click onplay", "click ButtonClick 21");
		Assert.True (shown ("levelselection"));
		Assert.False (shown ("loadingscreen"));

		for (int n = 1; n <= 20; n++) {
			// Direct calls run no frame, so each choice shows in levelselected at once; the last,
			// 20, is the one loaded by the next frame.
			levelselection.Instance.ButtonClick (n.ToString ());
			Assert.Equal (n, levelselection.levelselected);
		}
		Assert.True (shown ("loadingscreen"));
		Assert.True (said ("ad ShowInterstitial"));
		run ("wait 0.02");
		Assert.True (said ("scene Levelone"));
		Assert.True (shown ("levelstwentyteenobjects"));
	}

	[Fact]
	public void back_returns_to_the_main_menu ()
	{
		run ("click onplay");
		Time.timeScale = 0;
		run ("click onbackfromlevelstomain");
		Assert.True (shown ("Mainmenu"));
		Assert.Equal (1, Time.timeScale);
	}

	/// <summary>
	/// Rows give the level, its target score and whether spawn points four and five and the three
	/// fruit points are active: level 1 has none, 5 has both, 10 only the fruit.
	/// </summary>
	[Theory]
	[InlineData (1, 200, false, false)]
	[InlineData (5, 350, true, true)]
	[InlineData (10, 550, false, true)]
	public void a_level_starts_frozen_with_its_group_target_and_spawners (int n, int score, bool points, bool fruit)
	{
		level (n);
		levelbaseobjects groups = find ("levelbaseobjects").GetComponent<levelbaseobjects> ();
		FieldInfo[] fields = typeof (levelbaseobjects).GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
		// Only the group field at position n − 1 is active, counting fields in the order
		// reflection returns them.
		Assert.Equal (fields.Select ((f, i) => i == n - 1), fields.Select (f => ((GameObject)f.GetValue (groups)).activeSelf));
		Assert.True (shown ("startpanel"));
		Assert.Equal ("Earn " + score + " Score For Level Completion", find ("StartInfoText").GetComponent<Text> ().text);
		Assert.Equal ("Level" + n, find ("LevelText").GetComponent<Text> ().text);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (new[] { points, points }, new[] { shown ("instantiatebaloonfour"), shown ("instantiatebaloonfive") });
		Assert.Equal (new[] { fruit, fruit, fruit }, new[] { shown ("instantiatefruitfive"), shown ("instantiatefruitsix"), shown ("instantiatesevenfruit") });
		Assert.All (new[] { "bombspherecolider", "sliderobject", "ballpinobject", "pausepanelgm", "completepanelgm", "loadingscreengm" }, o => Assert.False (shown (o)));
	}

	[Fact]
	public void starting_play_swaps_the_canvases_and_unfreezes_time ()
	{
		level (1);
		run ("click startGamebowarrow");
		bowAndArrow bow = bowAndArrow.Instance;
		Assert.Equal (new[] { false, false, false, true }, new[] { bow.menuCanvas.enabled, bow.highscoreCanvas.enabled, bow.instructionsCanvas.enabled, bow.gameCanvas.enabled });
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void pause_freezes_and_resume_unfreezes ()
	{
		level (1);
		run ("click startGamebowarrow", "click onpausegm");
		Assert.True (shown ("pausepanelgm"));
		Assert.Equal (0, Time.timeScale);
		run ("click onresumegm");
		Assert.False (shown ("pausepanelgm"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void restart_makes_the_same_level_afresh ()
	{
		level (4);
		run ("click startGamebowarrow", "click onpausegm");
		GameObject before = find ("Gamemanager");
		// Called directly so the time scale is checked before the frame that reloads the scene;
		// the wait then runs that frame.
		Gamemanager.Instance.onrestartgm ();
		Assert.Equal (1, Time.timeScale);
		run ("wait 0.02");
		Assert.NotSame (before, find ("Gamemanager"));
		Assert.False (shown ("pausepanelgm"));
		Assert.Equal ("Level4", find ("LevelText").GetComponent<Text> ().text);
	}

	[Fact]
	public void completing_records_the_level_and_opens_the_next ()
	{
		level (3);
		run ("click onlevelcompletegm");
		// Completing level 3 stores 3, which opens buttons 1 to 4 on the selection screen.
		Assert.Equal (3, PlayerPrefs.GetInt ("Unlocked"));
		Assert.True (shown ("completepanelgm"));
		Assert.Equal (0, Time.timeScale);

		run ("click onnextlevel");
		Assert.Equal (new[] { true, false }, new[] { interactable (4), interactable (5) });
		run ("click ButtonClick 1", "click onlevelcompletegm");
		Assert.Equal (3, PlayerPrefs.GetInt ("Unlocked"));

		Gamemanager.Instance.onmainmenugm ();
		Assert.True (shown ("loadingscreengm"));
		run ("wait 0.02");
		Assert.True (shown ("Mainmenu"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void failing_asks_for_its_ads_and_changes_nothing_else ()
	{
		level (2);
		run ("click onlevelfailgm");
		Assert.True (said ("ad LevelFailleddd"));
		Assert.Equal (0, Time.timeScale);
		Assert.True (shown ("startpanel"));
		Assert.False (shown ("pausepanelgm") || shown ("completepanelgm"));
	}

	[Fact]
	public void spawners_make_copies_at_their_own_pace_up_to_their_total_and_not_while_frozen ()
	{
		string[] spawners = { "instantiateballons", "instantiatebaloontwo", "instantiatebaloonthree", "instantiatebaloonfour",
			"instantiatebaloonfive", "instantiatefruitfive", "instantiatefruitsix", "instantiatesevenfruit" };
		Func<string, GameObject[]> copies = s => Engine.objects.Where (o => o.name == s + "ballon(Clone)").ToArray ();
		level (5);
		// The level starts frozen, so 500 frames with a deltaTime of 0 make no copies.
		run ("wait 10");
		Assert.All (spawners, s => Assert.Empty (copies (s)));

		// The click's frame and 625 more give 12.52 s of play, and each spawner's pace yields the
		// counts below; 30 more seconds bring every spawner to 5.
		run ("click startGamebowarrow", "wait 12.5");
		Assert.Equal (new[] { 2, 2, 3, 2, 2, 2, 2, 1 }, spawners.Select (s => copies (s).Length));
		run ("wait 30");
		Assert.All (spawners, s => Assert.Equal (5, copies (s).Length));
		// Copies take their spawn point's rotation: 30 degrees about z for the first, identity for
		// the second.
		Assert.All (copies ("instantiateballons"), c => Assert.Equal (find ("instantiateballons").transform.rotation, c.transform.rotation));
		Assert.All (copies ("instantiatebaloontwo"), c => Assert.Equal (Quaternion.identity, c.transform.rotation));
	}

	[Fact]
	public void the_balloon_goes_round_a_b_c_d_and_back_to_a_facing_each_point ()
	{
		level (1);
		// The click's frame and 100 more give 2.02 s at speed 2, so the balloon is 4.04 along x
		// toward a; facing +x is 90 degrees about y, whose quaternion y is √0.5.
		run ("click startGamebowarrow", "wait 2");
		Transform balloon = find ("balloon").transform;
		Assert.Equal (4, balloon.position.x, 1);
		Assert.Equal (MathF.Sqrt (0.5f), balloon.rotation.y, 2);

		ballonsonemovepoints path = ballonsonemovepoints.Instance;
		string[] seen = { "a" };
		// 18 seconds covers one round: 1.96 to a, then 6, 12 and 6 to reach d and turn toward a
		// again is 25.96 units, 12.98 s at speed 2.
		for (int frame = 0; frame < 18 * 50; frame++) {
			Engine.frame (0.02f);
			string heading = path.Pa ? "a" : path.Pb ? "b" : path.Pc ? "c" : "d";
			if (heading != seen.Last ())
				seen = seen.Append (heading).ToArray ();
		}
		Assert.Equal (new[] { "a", "b", "c", "d", "a" }, seen.Take (5));
	}

	[Fact]
	public void copies_climb_and_fruit_spin ()
	{
		level (1);
		// The click's frame plus 50 is 1.02 s of play, so the fruits should have turned 200 and
		// −150 degrees a second times 1.02.
		run ("click startGamebowarrow", "wait 1");
		Action<float, string> turned = (degrees, name) => {
			Quaternion e = Quaternion.Euler (0, 0, degrees), q = find (name).transform.rotation;
			// q and −q are the same rotation, so the absolute dot product is compared to 1.
			Assert.True (Math.Abs (e.x * q.x + e.y * q.y + e.z * q.z + e.w * q.w) > 0.9999f);
		};
		turned (200 * 1.02f, "fruit");
		turned (-150 * 1.02f, "fruittwo");

		run ("wait 3.5");
		Transform copy = find ("instantiatebaloonthreeballon(Clone)").transform;
		float y = copy.position.y;
		run ("wait 1");
		// Fifty frames later the copy is 2 higher: copies climb 2 units a second.
		Assert.Equal (y + 2, copy.position.y, 3);
	}

	/// <summary>
	/// Pins score 2 a balloon, 8 for the four; the bomb scores none.
	/// </summary>
	[Theory]
	[InlineData ("pins", 8)]
	[InlineData ("bomb", 0)]
	public void pins_and_bomb_pop_the_four_balloon_tags_and_leave_the_plain_one (string by, int points)
	{
		string[] popped = { "umbrellabaloon", "redbaloon", "purplebaloon", "orangebaloon" };
		level (5);
		// By 6.1 s of play each of the five tags has at least one copy, and exactly one copy is
		// tagged baloon.
		run ("click startGamebowarrow", "wait 6.1");
		int[] before = popped.Select (tagged).ToArray ();
		// Each hit hands over the first active object with that tag, which the trigger removes, so
		// each count drops by one.
		run (popped.Select (t => "hit " + by + " " + t).ToArray ());
		Assert.Equal (before.Select (n => n - 1), popped.Select (tagged));
		Assert.Equal (points, Gamemanager.Instance.counterballpins);

		run ("hit " + by + " baloon");
		Assert.Equal (1, tagged ("baloon"));
		Assert.Equal (points, Gamemanager.Instance.counterballpins);
	}

	[Fact]
	public void the_boundary_logs_a_balloon_and_leaves_it ()
	{
		level (5);
		run ("click startGamebowarrow", "wait 6.1", "hit boundary baloon");
		Assert.True (said ("ballons triger enterrrrrrrr"));
		Assert.Equal (1, tagged ("baloon"));
	}

	[Fact]
	public void the_fuel_bar_shows_drains_a_fifth_a_second_and_hides_when_empty ()
	{
		level (1);
		run ("click startGamebowarrow");
		Gamemanager.Instance.arrowboxcouter = 2;
		run ("wait 1.1");
		Assert.True (shown ("sliderobject"));
		Slider fuel = find ("sliderobject").GetComponent<Slider> ();
		// The bar drains 0.2 a second: 0.8, then 0.6 after 50 more frames, empty 3 seconds later,
		// so it is hidden by the end of the 4.2 s wait.
		Assert.Equal (0.8f, fuel.value, 3);
		run ("wait 1");
		Assert.Equal (0.6f, fuel.value, 3);
		run ("wait 4.2");
		Assert.False (shown ("sliderobject"));
	}

	[Fact]
	public void the_sound_button_mutes_unmutes_and_is_remembered ()
	{
		run ("click onClick");
		Assert.Equal ((0f, true, false, "muted"), (AudioListener.volume, shown ("muteButton"), shown ("enableButton"), PlayerPrefs.GetString ("Sound")));
		run ("click onClick");
		Assert.Equal ((1f, false, true, "enabled"), (AudioListener.volume, shown ("muteButton"), shown ("enableButton"), PlayerPrefs.GetString ("Sound")));

		// After muting, going to level selection and back rebuilds the menu with the mute button
		// hidden, yet it shows: the saved Sound value is applied on load, and the next click
		// unmutes.
		run ("click onClick", "click onplay", "click onbackfromlevelstomain");
		Assert.True (shown ("muteButton"));
		run ("click onClick");
		Assert.Equal ((1f, "enabled"), (AudioListener.volume, PlayerPrefs.GetString ("Sound")));
	}
}
