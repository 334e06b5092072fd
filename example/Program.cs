// Does the engine's part for the game's scripts, with the Unity stand-in of stubs/: makes the
// objects of the three scenes, wired as a saved scene would hand them over, and runs one frame
// after each command typed on standard input.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Public instance fields declared on the type itself, not inherited ones; levelone makes one
	/// object for each.
	/// </summary>
	const BindingFlags declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
	const string usage = "commands: click METHOD [ARG] | key KEY | wait SECONDS | hit OBJECT TAG | show";

	public static void Main ()
	{
		start ();
		string line;
		// Application.Quit sets Engine.quit, so the loop stops after the command that quit, or at
		// the end of input.
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			command (line);
	}

	/// <summary>
	/// Registers the scenes in the build order that the scripts load and loads the main menu.
	/// </summary>
	public static void start ()
	{
		Engine.scenes (("Mainmenu", mainmenu), ("levels", levels), ("Levelone", levelone));
		Engine.load (0);
	}

	public static void command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		// The first object in scene order, active or not, with a script that has a public method
		// of that name gets the message, and SendMessage calls it on every script there, with ARG
		// as one string.
		if (verb == "click" && (words.Length == 2 || words.Length == 3)) {
			GameObject button = Engine.objects.FirstOrDefault (o => o.GetComponents<MonoBehaviour> ().Any (m => m.GetType ().GetMethod (words[1]) != null));
			if (button == null)
				Console.WriteLine ("no script here has " + words[1]);
			else
				button.SendMessage (words[1], words.Length == 3 ? words[2] : null);
		} else if (verb == "key" && words.Length == 2 && Enum.TryParse (words[1], out KeyCode key)) {
			// The key counts for this command's frame only; Engine.frame clears keys after Update.
			Engine.press (key);
		} else if (verb == "wait" && words.Length == 2 && float.TryParse (words[1], out float seconds)) {
			// With the closing frame this makes Round(seconds × 50) frames of 0.02 s, never fewer
			// than one: wait 1 runs 49 here plus one; wait 0.02 runs only the closing one.
			for (int i = 1; i < MathF.Round (seconds * 50); i++)
				Engine.frame (0.02f);
		} else if (verb == "hit" && words.Length == 3) {
			// Both objects must be active; an object without a Collider sends null, which
			// SendMessage passes as no argument.
			GameObject target = GameObject.Find (words[1]);
			GameObject other = Engine.objects.FirstOrDefault (o => o.tag == words[2] && o.activeInHierarchy);
			if (target == null || other == null)
				Console.WriteLine ("no active " + (target == null ? words[1] : "object tagged " + words[2]));
			else
				target.SendMessage ("OnTriggerEnter", other.GetComponent<Collider> ());
		} else if (verb == "show" && words.Length == 1) {
			show ();
		} else {
			Console.WriteLine (usage);
			// A command not understood runs no frame.
			return;
		}
		// Every other command ends with one frame of 0.02 s, in which any scene load it asked for
		// happens.
		Engine.frame (0.02f);
	}

	static void show ()
	{
		// Active objects in the order they were made; a line adds only what differs from a fresh
		// object.
		foreach (GameObject o in Engine.objects.Where (o => o.activeInHierarchy)) {
			string line = o.name;
			if (o.tag != "Untagged")
				line += " tag=" + o.tag;
			if (!o.transform.position.Equals (new Vector3 ()))
				line += " at " + o.transform.position;
			if (!o.transform.rotation.Equals (Quaternion.identity))
				line += " turned " + o.transform.rotation;
			foreach (Text t in o.GetComponents<Text> ())
				line += " text=\"" + t.text + "\"";
			foreach (Slider s in o.GetComponents<Slider> ())
				line += " value=" + s.value;
			foreach (Button b in o.GetComponents<Button> ())
				line += " interactable=" + b.interactable;
			foreach (Canvas c in o.GetComponents<Canvas> ())
				line += " enabled=" + c.enabled;
			Console.WriteLine (line);
		}
		Console.WriteLine ("timeScale " + Time.timeScale + ", volume " + AudioListener.volume + ", prefs " + string.Join (" ", PlayerPrefs.saved.Select (p => p.Key + "=" + p.Value)));
	}

	static GameObject make (string name, GameObject parent = null, bool active = true)
	{
		// The constructor adds the object to the current scene's list.
		GameObject o = new GameObject (name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// Adds a script and sets its fields, public and [SerializeField] alike, from name and value
	/// pairs.
	/// </summary>
	static Component add (GameObject o, Type type, params object[] fields)
	{
		// AddComponent sends Awake at once, so Awake sees none of the fields set below; Start,
		// sent once the whole scene is made, does.
		Component c = o.AddComponent (type);
		// Names and values alternate; a name matching no field leaves GetField null, and SetValue
		// throws.
		for (int i = 0; i < fields.Length; i += 2)
			type.GetField ((string)fields[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (c, fields[i + 1]);
		return c;
	}

	static void mainmenu ()
	{
		add (make ("Mainmenu"), typeof (Mainmenu), "levelquitpanel", make ("levelquitpanel"));
		add (make ("mutesounds"), typeof (mutesounds), "muteButton", make ("muteButton", null, false), "enableButton", make ("enableButton"));
	}

	static void levels ()
	{
		GameObject buttons = make ("levelselectionssobj");
		// Twenty locked buttons, level1 to level20, so child index i is level i + 1.
		for (int i = 1; i <= 20; i++)
			add (make ("level" + i, buttons), typeof (Button), "interactable", false);
		add (make ("levelselection"), typeof (levelselection), "levelselectionssobj", buttons, "loadingscreen", make ("loadingscreen"));
	}

	static void levelone ()
	{
		string[] tags = { "umbrellabaloon", "redbaloon", "purplebaloon", "orangebaloon", "baloon" };
		Type[] spawners = { typeof (instantiateballons), typeof (instantiatebaloontwo), typeof (instantiatebaloonthree), typeof (instantiatebaloonfour),
			typeof (instantiatebaloonfive), typeof (instantiatefruitfive), typeof (instantiatefruitsix), typeof (instantiatesevenfruit) };
		GameObject[] points = new GameObject[spawners.Length];
		for (int i = 0; i < spawners.Length; i++) {
			// The prefab leaves the scene list at once, so it gets no Start or Update and is never
			// found or shown; only its Instantiate copies, named with (Clone), join the scene.
			GameObject prefab = make (spawners[i].Name + "ballon");
			Engine.objects.Remove (prefab);
			// Tags repeat every five spawners, so only the fifth spawner's prefab is tagged
			// baloon.
			prefab.tag = tags[i % tags.Length];
			prefab.AddComponent<Collider> ();
			prefab.AddComponent<moveobject> ();
			points[i] = make (spawners[i].Name);
			points[i].transform.position = new Vector3 (2 * i - 7, -5, 0);
			add (points[i], spawners[i], "Ballons", prefab);
		}
		// Only the first spawn point is turned, 30 degrees about z.
		points[0].transform.rotation = Quaternion.Euler (0, 0, 30);

		GameObject slider = make ("sliderobject");
		GameObject startpanel = make ("startpanel", null, false);
		// The arguments are made before the script is added, so this object is first in the scene
		// list and its Awake runs after all of them; spawn points four to eight go to it.
		add (make ("Gamemanager"), typeof (Gamemanager), "instantiatepointfrtone", points[3], "instantiatepointfrttwo", points[4],
			"fruitonemore", points[5], "fruittwomore", points[6], "fruitthreemore", points[7],
			"bombspherecolider", make ("bombspherecolider"), "sliderobject", slider, "Fuelcurrenthealth", add (slider, typeof (Slider), "value", 1f),
			"ballpinobject", make ("ballpinobject"), "pausepanelgm", make ("pausepanelgm"), "completepanelgm", make ("completepanelgm"),
			"startpanel", startpanel, "loadingscreengm", make ("loadingscreengm"),
			"StartInfoText", add (make ("StartInfoText", startpanel), typeof (Text)), "LevelText", add (make ("LevelText", startpanel), typeof (Text)));

		Component groups = add (make ("levelbaseobjects"), typeof (levelbaseobjects));
		foreach (FieldInfo f in typeof (levelbaseobjects).GetFields (declared))
			f.SetValue (groups, make (f.Name));
		Component bow = add (make ("bowAndArrow"), typeof (bowAndArrow));
		foreach (FieldInfo f in typeof (bowAndArrow).GetFields (declared))
			f.SetValue (bow, add (make (f.Name), typeof (Canvas), "enabled", f.Name != "gameCanvas"));

		string[] corners = { "a", "b", "c", "d" };
		// Corners of a 12 by 6 rectangle on the ground, a to d.
		Vector3[] at = { new Vector3 (6, 0, 0), new Vector3 (6, 0, 6), new Vector3 (-6, 0, 6), new Vector3 (-6, 0, 0) };
		for (int i = 0; i < corners.Length; i++)
			make (corners[i]).transform.position = at[i];
		add (make ("balloon"), typeof (ballonsonemovepoints), "speed", 2f);
		add (make ("pins"), typeof (trigerballpins));
		add (make ("bomb"), typeof (trigerbomb));
		add (make ("boundary"), typeof (triggerdestroy));
		add (make ("fruit"), typeof (rotatefruit));
		add (make ("fruittwo"), typeof (roatefruittwo));
	}
}
